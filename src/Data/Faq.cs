/*
 * Root of a serializable FAQ: an array of named groups.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Data
{
    [Serializable]
    public class Faq
    {
        public FaqGroup[] FaqGroups { get; set; }
    }
}
