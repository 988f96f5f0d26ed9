/*
 * Exception for a failed format expression; it carries the selected format number, which is set
 * after construction.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Exceptions
{
    public class FormatExpressionFailedException : Exception
    {
        public FormatExpressionFailedException(string message) : base(message) { }

        public int CurrentlySelectedFormatNumber { get; set; }
    }
}
