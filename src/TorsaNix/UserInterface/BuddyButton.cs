/*
 * Lets a UI button ask for a player to be added to or removed from a buddy list. It raises a
 * serialized UnityEvent with itself as the argument and disables its Selectable. The Selectable
 * stays disabled until one of the two callbacks re-enables it.
 */
namespace TorsaNix.UserInterface
{
    using com.zenmerix;
    using System;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class BuddyButton : MonoBehaviour, IBuddyInteraction
    {
        [SerializeField] private Selectable _selectable;
        /// <summary>
        /// Faded to alpha 0 when a callback reports success. Every use checks it first, so it may
        /// be left unassigned.
        /// </summary>
        [SerializeField] private CanvasGroup _graphic;

        [SerializeField] private BuddyEvent AddBuddyEvent;
        [SerializeField] private BuddyEvent RemoveBuddyEvent;

        public void AddToBuddy()
        {
            if (_selectable)
            {
                _selectable.interactable = false;
            }

            // Passes this button as the IBuddyInteraction, which gives the event handler a
            // reference on which CallBackAddBuddy can be called.
            AddBuddyEvent.Invoke(this);
        }

        public void RemoveFromBuddy()
        {
            if (_selectable)
            {
                _selectable.interactable = false;
            }

            RemoveBuddyEvent.Invoke(this);
        }

        /// <summary>
        /// The player argument is not read. Interactivity is restored whatever success is, and only
        /// a success hides the graphic.
        /// </summary>
        public void CallBackAddBuddy(Player player, bool success)
        {
            if (_selectable)
            {
                _selectable.interactable = true;
            }

            if (success && _graphic)
            {
                _graphic.alpha = 0;
            }
        }

        public void CallBackRemoveBuddy(Player player, bool success)
        {
            if (_selectable)
            {
                _selectable.interactable = true;
            }

            if (success && _graphic)
            {
                _graphic.alpha = 0;
            }
        }
    }

    /// <summary>
    /// Serializable so the two event fields above can be wired up in the Unity Inspector.
    /// </summary>
    [Serializable]
    public class BuddyEvent : UnityEvent<IBuddyInteraction>
    { }
}
