/*
 * Fades a CanvasGroup in whenever this object is enabled; Hide fades it out and then deactivates
 * the object. Once the pointer has entered any registered item, leaving all of them triggers Hide
 * from LateUpdate. Showing this system hides each listed exclusive system that is active. Fades
 * run as coroutines on CoreApplication.Instance, so they outlive this object's deactivation and
 * are stopped here on destroy.
 */
using System.Collections;
using System.Collections.Generic;
using TorsaNix.Foundation;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    public class PointerOverSystem : MonoBehaviour
    {
        [SerializeField] private CanvasGroup _target;
        [SerializeField] private float _fadeTime = 0.4f;
        [SerializeField] private List<PointerOverItem> _pointerItems;
        /// <summary>
        /// Systems that are hidden whenever this one is shown.
        /// </summary>
        [SerializeField] private PointerOverSystem[] _pointerSystemsForExclusiveUse;
        
        private Coroutine _coroutineFadeIn;
        private Coroutine _coroutineFadeOut;

        /// <summary>
        /// Set once the pointer is over an item after Show, so the panel is not hidden before the
        /// pointer has ever reached it.
        /// </summary>
        private bool _enterDetected;
        
        private void OnEnable()
        {
            Show();
        }

        private void OnDestroy()
        {
            if (_coroutineFadeIn != null)
            {
                CoreApplication.Instance.StopCoroutine(_coroutineFadeIn);
            }
            
            if (_coroutineFadeOut != null)
            {
                CoreApplication.Instance.StopCoroutine(_coroutineFadeOut);
            }
        }

        /// <summary>
        /// An active system fades out; an inactive one is activated, and OnEnable then fades it in.
        /// </summary>
        public void Switch()
        {
            if (isActiveAndEnabled)
            {
                Hide();
            } else {
                gameObject.SetActive(true);
            }
        }

        public void Show()
        {
            if (_coroutineFadeIn != null)
            {
                return;
            }

            // Only active exclusive systems are hidden; inactive ones are left alone.
            foreach (var system in _pointerSystemsForExclusiveUse)
            {
                if (system.isActiveAndEnabled)
                {
                    system.Hide();
                }
            }

            if (_coroutineFadeOut != null)
            {
                CoreApplication.Instance.StopCoroutine(_coroutineFadeOut);
                _coroutineFadeOut = null;
            }

            // Cleared so that after a fresh show, the pointer must enter an item again before the
            // panel can hide on its own.
            _enterDetected = false;
            // At full opacity there is nothing to fade in, and no fade-in is left to wait for.
            if (_target.alpha < 1)
                _coroutineFadeIn = CoreApplication.Instance.StartCoroutine(FadeIn());
        }

        private IEnumerator FadeIn()
        {
            // Alpha rises by deltaTime/_fadeTime each frame, so a fade from 0 takes about
            // _fadeTime seconds; at 60 fps with 0.4 it gains about 0.042 per frame, roughly 24
            // frames.
            while (_target.alpha < 1)
            {
                _target.alpha += Time.deltaTime/_fadeTime;
                yield return null;
            }
            _coroutineFadeIn = null;
        }

        /// <summary>
        /// A running fade-out is left to finish, and a running fade-in is cancelled so the two
        /// never change alpha at once.
        /// </summary>
        public void Hide()
        {
            if (_coroutineFadeOut != null)
            {
                return;
            }

            if (_coroutineFadeIn != null)
            {
                CoreApplication.Instance.StopCoroutine(_coroutineFadeIn);
                _coroutineFadeIn = null;
            }
            
            _coroutineFadeOut = CoreApplication.Instance.StartCoroutine(FadeOut());
        }

        private IEnumerator FadeOut()
        {
            while (_target.alpha > 0)
            {
                _target.alpha -= Time.deltaTime/_fadeTime;
                yield return null;
            }
            // Deactivating the object ends the fade; the next activation runs OnEnable, which
            // shows it again.
            gameObject.SetActive(false);
            _coroutineFadeOut = null;
        }

        private void LateUpdate()
        {
            var pointerOverOneOfItems = false;
            foreach (var item in _pointerItems)
            {
                if (item.IsPointerOver)
                {
                    _enterDetected = true;
                    pointerOverOneOfItems = true;
                    break;
                }
            }
            // Hides on any frame after the flag is set when no item is hovered; repeated calls
            // during the fade-out return early.
            if (_enterDetected && !pointerOverOneOfItems)
            {
                Hide();
            }
        }

        public void AddItem(PointerOverItem item)
        {
            _pointerItems.Add(item);
        }

        public void RemoveItem(PointerOverItem item)
        {
            _pointerItems.Remove(item);
        }
    }
}
