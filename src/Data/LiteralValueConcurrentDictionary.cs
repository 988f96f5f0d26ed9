/*
 * A ConcurrentDictionary of names to literal values whose keys compare case-insensitively under
 * the invariant culture.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Talrotro.FunctionBuilder.Common.Data
{
    public class LiteralValueConcurrentDictionary : ConcurrentDictionary<string, string>, ILiteralValueConcurrentDictionary
    {
        public LiteralValueConcurrentDictionary() : base(StringComparer.InvariantCultureIgnoreCase)
        {
        }

        public void SetFrom(Dictionary<string, string> dict)
        {
            Clear();

            dict.Keys.ToList().ForEach(k =>
            {
                string realKey = k;

                // One pair of enclosing brackets is stripped, so "[Rate]" is stored as "Rate";
                // because GetOrAdd keeps the first value, an input with both "[Rate]" and "rate"
                // keeps whichever is enumerated first.
                if (realKey.StartsWith("[") && realKey.EndsWith("]"))
                    realKey = realKey.Substring(1, realKey.Length - 2);

                GetOrAdd(realKey, dict[k]);
            });
        }
    }
}
