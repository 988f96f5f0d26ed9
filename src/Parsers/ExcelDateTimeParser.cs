/*
 * Converts Excel serial day numbers given as text into DateTime values, accepting serials 1
 * through the day count from 1900 to 2500; fractions become the time of day.
 */
namespace Talrotro.FunctionBuilder.Common.Parsers
{
    using System;

    public static class ExcelDateTimeParser
    {
        private static decimal MaxDateNumber = System.Convert.ToDecimal(new DateTime(2500, 1, 1).Subtract(new DateTime(1900, 1, 1)).TotalDays);

        /// <summary>
        /// Only checks that the text parses as a decimal in the current culture; unlike
        /// TryGetExcelDate it applies no range.
        /// </summary>
        public static bool GetStringMatchesExcelDate(string s)
        {
            decimal dateOADate;
            return decimal.TryParse(s, out dateOADate);
        }

        public static bool TryGetExcelDate(string s, out DateTime dateTime)
        {
            decimal dateOADate;

            // must be between 1/1/1900 and 1/1/2500
            if (decimal.TryParse(s, out dateOADate) && dateOADate >= decimal.One && dateOADate <= MaxDateNumber)
            {
                // Serial 1 is 1 Jan 1900, so subtracting one gives days after that date.
                dateOADate -= decimal.One;

                dateTime = (new DateTime(1900, 1, 1)).AddDays(System.Convert.ToDouble(dateOADate));

                // Excel counts a nonexistent 29 Feb 1900, so later serials are one day ahead: "61"
                // gives 1 Mar 1900 after the shift, while "60" and "59" both give 28 Feb 1900.
                if (dateTime > new DateTime(1900, 2, 28))
                {
                    dateTime = dateTime.AddDays(-1.0);
                }

                return true;
            }

            dateTime = DateTime.MinValue;

            return false;
        }
    }
}
