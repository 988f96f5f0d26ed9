namespace Talrotro.FunctionBuilder.Common.Data
{
    /// <summary>
    /// An override id and value, each flagged for whether it is a literal.
    /// </summary>
    public class OverrideInfo
    {
        public string OverrideId { get; set; }

        public bool IsOverrideIdLiteral { get; set; }

        public string OverrideValue { get; set; }

        public bool IsOverrideValueLiteral { get; set; }
    }
}
