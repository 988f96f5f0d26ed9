/*
 * Separates an ordinary parameter from an override, with Unknown as the zero default.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum FbParameterTypeEnum {
		Unknown,
		Parameter,
		Override
	}
}
