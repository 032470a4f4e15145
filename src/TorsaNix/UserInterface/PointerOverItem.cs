/*
 * Records whether the pointer is over this UI element and, while the element is enabled, keeps it
 * in a PointerOverSystem's item list. The system polls that list to decide when to hide.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace TorsaNix.UserInterface
{
    public class PointerOverItem : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField] private PointerOverSystem _pointerOverSystem;

        public bool IsPointerOver { get; private set; }

        private void OnEnable()
        {
            if (_pointerOverSystem != null)
            {
                _pointerOverSystem.AddItem(this);
            }
        }

        private void OnDisable()
        {
            if (_pointerOverSystem != null)
            {
                _pointerOverSystem.RemoveItem(this);
            }
        }

        /// <summary>
        /// Hides the whole system, not just this item.
        /// </summary>
        public void Close()
        {
            _pointerOverSystem.Hide();
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            // The system reads this flag in every LateUpdate.
            IsPointerOver = true;
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            IsPointerOver = false;
        }

        /// <summary>
        /// Moves the registration from the old system to the new one; passing null only unregisters
        /// the item.
        /// </summary>
        public void SetSystem(PointerOverSystem system)
        {
            if (_pointerOverSystem != null)
            {
                _pointerOverSystem.RemoveItem(this);
            }

            _pointerOverSystem = system;

            // A disabled item is registered by OnEnable.
            if (_pointerOverSystem != null && isActiveAndEnabled)
            {
                _pointerOverSystem.AddItem(this);
            }
        }
    }
}
