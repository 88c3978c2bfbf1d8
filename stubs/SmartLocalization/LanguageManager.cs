// Stand-in for Smart Localization's LanguageManager, which can't be had here: reads the game's
// language files (src/Resources/Localization/Language.CODE.txt, lines of KEY=value).
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace SmartLocalization
{
    public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

    public class LanguageManager
    {
        const string defaultLanguage = "en";
        static LanguageManager instance;
        readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public event ChangeLanguageEventHandler OnChangeLanguage;

        /// <summary>
        /// Made on first use, with the default language loaded.
        /// </summary>
        public static LanguageManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LanguageManager();
                    instance.ChangeLanguage(defaultLanguage);
                }
                return instance;
            }
        }

        public static bool HasInstance { get { return instance != null; } }

        public string GetTextValue(string key)
        {
            return texts.TryGetValue(key, out string value) ? value : null;
        }

        public void ChangeLanguage(string languageCode)
        {
            Stream file = typeof(LanguageManager).Assembly.GetManifestResourceStream("Language." + languageCode);
            if (file == null)
            {
                Debug.Log("No language file for " + languageCode);
                return;
            }
            texts.Clear();
            foreach (string line in new StreamReader(file).ReadToEnd().Split('\n'))
            {
                string[] pair = line.Split('=', 2);
                if (pair.Length == 2)
                {
                    texts[pair[0]] = pair[1];
                }
            }
            OnChangeLanguage?.Invoke(this);
        }
    }
}
