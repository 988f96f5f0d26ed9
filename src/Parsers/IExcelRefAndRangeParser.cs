/*
 * Tests strings for spreadsheet references and ranges; the Try methods return success and output
 * the parsed value.
 */
using Talrotro.Util;

namespace Talrotro.FunctionBuilder.Common.Parsers {
	public interface IExcelRefAndRangeParser {
		bool GetIsRefOrRange(string s);
		bool TryGetIsExcelAddress(string s, out ExcelAddress excelAddress);
		bool TryGetIsRange(string s, out string rangeValue);
	}
}
