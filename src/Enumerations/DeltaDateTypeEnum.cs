/*
 * Units for a date offset, with Days as the zero default and no Unknown member.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum DeltaDateTypeEnum {
		Days,
		Weeks,
		Months,
		Years
	}
}
