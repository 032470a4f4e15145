using System;
using TorsaNix.Foundation;
using TMPro;
using UnityEngine;

namespace TorsaNix.UserInterface
{
    /// <summary>
    /// Sits beside a text and gives it the font size of the interface's display mode, following
    /// the preference when it changes; OnFontIsResized then tells whoever measured the text.
    /// </summary>
    public class ResponsiveFont : MonoBehaviour
    {
        [SerializeField] private float _normalFontSize = 36;
        [SerializeField] private float _largeFontSize = 48;

        private Preferences.DisplayMode _displayMode;

        public event Action OnFontIsResized;

        public float FontSizeForDisplayMode(Preferences.DisplayMode displayMode)
        {
            return displayMode == Preferences.DisplayMode.Large ? _largeFontSize : _normalFontSize;
        }

        private void OnEnable()
        {
            Resize();
        }

        private void Update()
        {
            if (_displayMode != CoreApplication.Instance.Preferences.InterfaceDisplayMode)
            {
                Resize();
                OnFontIsResized?.Invoke();
            }
        }

        private void Resize()
        {
            _displayMode = CoreApplication.Instance.Preferences.InterfaceDisplayMode;
            GetComponent<TMP_Text>().fontSize = FontSizeForDisplayMode(_displayMode);
        }
    }
}
