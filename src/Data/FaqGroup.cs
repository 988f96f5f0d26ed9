/*
 * A named, serializable group that holds an array of FAQ entries.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Data
{
    [Serializable]
    public class FaqGroup
    {
        public string GroupName { get; set; }
        public FaqEntry[] FaqEntries { get; set; }
    }
}
