/*
 * Text color schemes; Normal is zero, so it is the default.
 */
namespace Talrotro.FunctionBuilder.Common.Text {
	public enum TextColorSchemeEnum {
		Normal,
		UnassignedParameter
	}
}
