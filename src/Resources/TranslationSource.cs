using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace RalbeRex.Resources
{
    /// <summary>
    /// Source of the translated texts for the Loc* bindings: TranslationSource.Instance["key"]. It
    /// reads through RalbeRex.Resources.ResourceManager, and a change of CurrentCulture tells every
    /// indexer binding to read again.
    /// </summary>
    public class TranslationSource : INotifyPropertyChanged
    {
        // Name WPF listens to for a change of every indexer value (Binding.IndexerName).
        private const string INDEXER_NAME = "Item[]";

        private static readonly TranslationSource instance = new TranslationSource();
        private CultureInfo current_culture;

        public static TranslationSource Instance
        {
            get { return instance; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts in the thread's UI culture, until the program switches the language.
        /// </summary>
        private TranslationSource()
        {
            current_culture = CultureInfo.CurrentUICulture;
        }

        /// <summary>
        /// The text for a key, the whole key (dots included) being looked up; the key itself when
        /// there is no text.
        /// </summary>
        public string this[string key]
        {
            get { return ResourceManager.GetResouceNameByKey(key, true); }
        }

        public CultureInfo CurrentCulture
        {
            get { return current_culture; }
            set
            {
                if (current_culture != value)
                {
                    current_culture = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(INDEXER_NAME));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentCulture)));
                }
            }
        }

        public string GetValueByKey(string key, bool keepDot)
        {
            return ResourceManager.GetResouceNameByKey(key, keepDot);
        }

        /// <summary>
        /// The key of a shown text among the keys starting with key_prefix, returned without the
        /// prefix. Without such a key, key is the text itself and false is returned.
        /// caseInvariant as in ResourceManager.GetKeysByResource.
        /// </summary>
        public bool GetKeyByValue(string value, out string key, string key_prefix, bool caseInvariant)
        {
            List<string> keys = ResourceManager.GetKeysByResource(value, caseInvariant);
            string found = keys.Find(k => k.StartsWith(key_prefix));
            if (found == null)
            {
                key = value;
                return false;
            }
            key = found.Substring(key_prefix.Length);
            return true;
        }
    }
}
