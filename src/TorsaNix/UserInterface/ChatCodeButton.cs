/*
 * Shows one premade chat sentence as a button. SetData stores the entry and displays its localized
 * summary text, a language change re-localizes that text, and Send posts the entry's code for the
 * chat controller.
 */
using TorsaNix.Foundation;
using TorsaNix.Network.ScalableServer.Chat;
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;

namespace TorsaNix.UserInterface
{
    public class ChatCodeButton : MonoBehaviour
    {
        [SerializeField]
        private TextMeshProUGUI _textField;

        /// <summary>
        /// Null until SetData runs; the language handler and Send both do nothing while it is null.
        /// </summary>
        PremadeSentenceData.Data? _premadeSentenceData;

        /// <summary>
        /// OnEnable and OnDisable pair the subscription, so a disabled button neither refreshes its
        /// text nor stays registered.
        /// </summary>
        void OnEnable()
        {
            CoreApplication.Instance.LocalizationManager.OnLanguageChanged += LocalizationManager_OnLanguageChanged;
        }

        void OnDisable()
        {
            CoreApplication.Instance.LocalizationManager.OnLanguageChanged -= LocalizationManager_OnLanguageChanged;
        }

        public void SetData(PremadeSentenceData.Data data)
        {
            _premadeSentenceData = data;
            _textField.text = CoreApplication.Instance.LocalizationManager.GetLocalizedText(_premadeSentenceData.Value.TranslationKeyResum);
        }

        void LocalizationManager_OnLanguageChanged(TorsaNix.Foundation.Localization.LocalizationManager localizationManager)
        {
            if (_premadeSentenceData == null)
            {
                return;
            }
            _textField.text = localizationManager.GetLocalizedText(_premadeSentenceData.Value.TranslationKeyResum);
        }

        /// <summary>
        /// Posts only the sentence code, not its text.
        /// </summary>
        public void Send ()
        {
            if (_premadeSentenceData != null)
            {
                CoreApplication.Instance.NotificationCenter.PostNotification(new NewPremadeSentenceForChatControllerNotification(_premadeSentenceData.Value.Code));
            }
        }
    }
}
