/*
 * A string-to-string dictionary whose whole contents can be replaced from a plain Dictionary.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.Common.Data
{
    public interface ILiteralValueConcurrentDictionary : IDictionary<string, string>
    {
        void SetFrom(Dictionary<string, string> dict);
    }
}
