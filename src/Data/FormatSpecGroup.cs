/*
 * A named, serializable group of format spec entries.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Data
{
    [Serializable]
    public class FormatSpecGroup
    {
        public string Name { get; set; }
        public FormatSpecEntry[] Entries { get; set; }
    }
}
