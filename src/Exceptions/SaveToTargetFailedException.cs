/*
 * Message-only exception for a failed save to a target.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Exceptions
{
    public class SaveToTargetFailedException : Exception
    {
        public SaveToTargetFailedException(string message) : base(message) { }
    }
}
