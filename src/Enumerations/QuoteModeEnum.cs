/*
 * How a value relates to quoting; DontCare is zero and so the default.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum QuoteModeEnum {
		DontCare,
		RequiresQuotes,
		QuotesNotAllowed,
		QuotedSwitchable
	}
}
