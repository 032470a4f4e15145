using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace TorsaNix.Foundation.Localization
{
    /// <summary>
    /// Texts by key for the current language, read from Localization.json (shipped inside the
    /// assembly). A key with no text in that language falls back to English, then to the key.
    /// </summary>
    public class LocalizationManager
    {
        private const string _kDefaultLanguage = "en";

        private readonly Dictionary<string, Dictionary<string, string>> _texts;

        public string Language { get; private set; } = _kDefaultLanguage;

        public event Action<LocalizationManager> OnLanguageChanged;

        public LocalizationManager()
        {
            using (Stream stream = typeof(LocalizationManager).Assembly.GetManifestResourceStream("Localization.json"))
            {
                _texts = JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(stream);
            }
        }

        public void SetLanguage(string language)
        {
            if (language == Language)
            {
                return;
            }

            Language = language;
            OnLanguageChanged?.Invoke(this);
        }

        public string GetLocalizedText(string key)
        {
            if ((_texts.TryGetValue(Language, out Dictionary<string, string> texts) && texts.TryGetValue(key, out string text))
                || _texts[_kDefaultLanguage].TryGetValue(key, out text))
            {
                return text;
            }
            return key;
        }
    }
}
