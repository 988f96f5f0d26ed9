/*
 * Holds a value keyed by a Guid: its text, a literal flag and its resolved form.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Data
{
    public class ExternalValue
    {
        public Guid UniqueIdentifier { get; set; }

        public string TextValue { get; set; }

        public bool IsValueLiteral { get; set; }

        public string ResolvedValue { get; set; }
    }
}
