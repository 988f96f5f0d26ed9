/*
 * One serializable FAQ question and answer pair, keyed by a Guid.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Data
{
    [Serializable]
    public class FaqEntry
    {
        public Guid FaqEntryId { get; set; }

        public string Question { get; set; }

        public string Answer { get; set; }
    }
}
