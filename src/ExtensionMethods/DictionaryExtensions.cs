/*
 * Typed lookup on an object-valued dictionary: it returns false and the default when the key is
 * missing or when the stored value, including null, isn't a TValue.
 */
using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.Common.ExtensionMethods
{
    public static class DictionaryExtensions
    {
        public static bool TryGetValue<TKey, TValue>(this Dictionary<TKey, object> dict, TKey key, out TValue val)
        {
            if (dict.TryGetValue(key, out object objectVal) && objectVal is TValue tValue)
            {
                val = tValue;
                return true;
            }

            val = default;
            return false;
        }
    }
}
