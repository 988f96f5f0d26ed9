// Stand-in for the maker's Talrotro.Util library, which cannot be had: only the members that
// Talrotro.FunctionBuilder.Common calls.
namespace Talrotro.Util
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// An A1-style cell address: optional '$', one to three column letters, optional '$', then the
    /// row's digits.
    /// </summary>
    public class ExcelAddress
    {
        private static readonly Regex AddressRegex = new Regex(@"^\$?[A-Za-z]{1,3}(?:\$?(?<row>[0-9]+))?$", RegexOptions.Compiled);

        /// <summary>
        /// The row's digits as typed, so "A0" gives "0"; empty for a column alone.
        /// </summary>
        public string Row { get; private set; }

        /// <summary>
        /// With requireRow false a column alone, such as "B" or "$B", parses with an empty Row.
        /// Anything else fails and gives null.
        /// </summary>
        public static bool TryParse(string s, out ExcelAddress excelAddress, bool requireRow)
        {
            Match match = s == null ? Match.Empty : AddressRegex.Match(s);
            string row = match.Groups["row"].Value;

            if (!match.Success || (requireRow && row.Length == 0))
            {
                excelAddress = null;
                return false;
            }

            excelAddress = new ExcelAddress { Row = row };
            return true;
        }
    }
}
