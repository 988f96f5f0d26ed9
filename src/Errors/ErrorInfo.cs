/*
 * Holds three settable text fields describing one error: a reason and two descriptions.
 */
namespace Talrotro.FunctionBuilder.Common.Errors
{
    public class ErrorInfo
    {
        public string Reason { get; set; }

        public string Description { get; set; }

        public string TechnicalDescription { get; set; }
    }
}
