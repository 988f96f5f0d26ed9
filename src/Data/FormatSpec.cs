/*
 * Root of a serializable format spec: an array of groups.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Data
{
    [Serializable]
    public class FormatSpec
    {
        public FormatSpecGroup[] Groups { get; set; }
    }
}
