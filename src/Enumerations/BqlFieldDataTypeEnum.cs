/*
 * Lists field data types, with Unknown as the zero default value.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {

	public enum BqlFieldDataTypeEnum { Unknown, Boolean, Date, DateOrRelativeDate, Double, String, Int }
}
