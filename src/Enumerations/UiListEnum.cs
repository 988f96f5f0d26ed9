/*
 * Says which function list an item belongs to, with Unknown as the zero default.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum UiListEnum {
		Unknown,
		CommonlyUsedFunctions,
		OtherFunctions
	}
}
