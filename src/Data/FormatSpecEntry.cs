/*
 * A serializable name paired with a format string.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Data
{
    [Serializable]
    public class FormatSpecEntry
    {
        public string Name { get; set; }
        public string FormatString { get; set; }
    }
}
