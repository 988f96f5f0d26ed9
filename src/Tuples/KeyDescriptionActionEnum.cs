/*
 * Explicitly numbered actions 0 to 18 for a key/description entry, with UseKey at 0 as the
 * default. The Ac-prefixed members form one consecutive block from 8 to 18.
 */
namespace Talrotro.FunctionBuilder.Common.Tuples {
	public enum KeyDescriptionActionEnum {
		UseKey = 0,
		StayInEditMode = 1,
		ShowCalendar = 2,
		ShowDateSelection = 3,
		GetToday = 4,
		GetYesterday = 5,
		GetLastMonth = 6,
		GetLastYear = 7,
		AcAsTyped = 8,      
		AcPickFromCalendar = 9,
		AcTypeADate = 10,      
		AcCalendarOrFiscalPeriod = 11,
		AcDateRelativeToToday = 12,
		AcDateRelativeToStartDate = 13,
		AcDateRelativeToEndDate = 14,
		AcDeltaDate = 15,
		AcLiteralValueEditor = 16,
		AcBqrWindowEditor = 17,
		AcMoveNext = 18

	}
}
