using System.Collections.Generic;

namespace RalbeRex.Utilities
{
    public static class DictionaryUtil
    {
        /// <summary>
        /// Moves the value under from_key to to_key (replacing what to_key held). Nothing happens
        /// when from_key is missing or both keys are equal.
        /// </summary>
        public static void RenameKey<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey from_key, TKey to_key)
        {
            TValue value;
            if (EqualityComparer<TKey>.Default.Equals(from_key, to_key) || !dictionary.TryGetValue(from_key, out value))
            {
                return;
            }
            dictionary.Remove(from_key);
            dictionary[to_key] = value;
        }
    }
}
