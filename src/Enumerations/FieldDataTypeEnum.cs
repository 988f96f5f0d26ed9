/*
 * Field data types numbered in declaration order from Unknown at zero, so reordering members
 * changes their values.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum FieldDataTypeEnum { Unknown, String, Numeric, Price, Security, Date, Time, DateOrTime, Bulk, MonthYear, Boolean, ISOCurrencyCode, Int, Real, LongString }
}
