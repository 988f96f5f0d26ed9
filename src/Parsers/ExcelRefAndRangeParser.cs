/*
 * Decides whether a string counts as a reference or range. GetIsRefOrRange tries three checks in
 * order: any "&", a case-insensitive match against names in the shared literal dictionary, and an
 * ExcelAddress parse. TryGetIsRange looks up a trimmed name in that same dictionary and returns
 * its value.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Talrotro.FunctionBuilder.Common.Data;
using Talrotro.Util;

namespace Talrotro.FunctionBuilder.Common.Parsers
{
    public class ExcelRefAndRangeParser : IExcelRefAndRangeParser
    {
        /// <summary>
        /// The pattern is unanchored, so it matches any string containing "&amp;", such as
        /// "A1&amp;B1".
        /// </summary>
        private static Regex _excelFormulaRegex = new Regex(".*?&.*?", RegexOptions.Compiled);

        private readonly ILiteralValueConcurrentDictionary _literalValueDictionary;
        private object _syncObject = new object();

        public ExcelRefAndRangeParser(ILiteralValueConcurrentDictionary literalValueDictionary)
        {
            _literalValueDictionary = literalValueDictionary;
        }

        public bool GetIsRefOrRange(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return false;

            if (_excelFormulaRegex.IsMatch(s))
                return true;

            lock (_syncObject)
            {
                // Compares untrimmed text under the current culture, while TryGetIsRange trims and
                // uses the dictionary's own comparer, so " Rate " passes there but not here.
                if (_literalValueDictionary.Keys.Any(k => string.Equals(k, s, StringComparison.CurrentCultureIgnoreCase)))
                    return true;
            }

            if (TryGetIsExcelAddress(s, out ExcelAddress excelAddress))
            {
                if (string.IsNullOrWhiteSpace(excelAddress.Row))
                    return false;

                // A parsed address counts only if its row is non-blank and doesn't start with "0".
                return !excelAddress.Row.StartsWith("0");
            }

            return false;
        }

        public bool TryGetIsExcelAddress(string s, out ExcelAddress excelAddress)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                excelAddress = null;
                return false;
            }

            return ExcelAddress.TryParse(s, out excelAddress, false);
        }

        public bool TryGetIsRange(string s, out string rangeValue)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                rangeValue = null;
                return false;
            }

            return _literalValueDictionary.TryGetValue(s.Trim(), out rangeValue);
        }
    }
}
