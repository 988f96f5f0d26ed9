/*
 * Edits and reads the market suffix word at the end of a ticker string. Function keys F1 to F12
 * map to suffix words, which AppendYellowKey swaps onto the end of the text. A tag-to-suffix table
 * turns search result tags into ticker suffixes and classifies tickers by market, and a third
 * table turns that market into a YK key string. Scans of the tag table take the first entry that
 * matches, in array order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.ExtensionMethods;

namespace Talrotro.FunctionBuilder.Common.Helpers
{
    public static class YellowKeyHelper
    {
        /// <summary>
        /// Suffix words, matched as a case-sensitive ending in RemoveExistingYellowKey and
        /// case-insensitively anywhere in FixYellowKey.
        /// </summary>
        private static readonly Dictionary<Key, string> YellowKeyStrings = new Dictionary<Key, string>
        {
            {Key.F1, "Law"},
            {Key.F2, "Govt"},
            {Key.F3, "Corp"},
            {Key.F4, "Mtge"},
            {Key.F5, "M-Mkt"},
            {Key.F6, "Muni"},
            {Key.F7, "Pfd"},
            {Key.F8, "Equity"},
            {Key.F9, "Cmdty"},
            {Key.F10, "Index"},
            {Key.F11, "Curncy"},
            {Key.F12, "Alpha"},
        };

        /// <summary>
        /// Each entry holds a search result tag, a ticker suffix with a leading space, and a
        /// market; because of the leading space, a suffix only matches after a space.
        /// </summary>
        private static readonly Tuple<string, string, MarketEnum>[] SearchResultTickerTranslations =
        {
            Tuple.Create("<law>", " LAW", MarketEnum.Equity),
            Tuple.Create("<govt>", " GOVT", MarketEnum.Govt),
            Tuple.Create("<corp>", " CORP", MarketEnum.Corp),
            Tuple.Create("<mtge>", " MTGE", MarketEnum.Mtge),
            Tuple.Create("<mmkt>", " M-MKT", MarketEnum.MMkt),
            Tuple.Create("<muni>", " MUNI", MarketEnum.Muni),
            Tuple.Create("<pfd>", " PFD", MarketEnum.Pfd),
            Tuple.Create("<equity>", " EQUITY", MarketEnum.Equity),
            Tuple.Create("<cmdty>", " COMDTY", MarketEnum.Comdty),
            Tuple.Create("<index>", " INDEX", MarketEnum.Index),
            Tuple.Create("<crncy>", " CURNCY", MarketEnum.Curncy),
            Tuple.Create("<alpha>", " ALPHA", MarketEnum.Client)
        };

        /// <summary>
        /// Covers every market in the table above, so the "YKEquity" fallback in
        /// GetYkStringFromTicker applies only to markets outside that table.
        /// </summary>
        private static readonly Dictionary<MarketEnum, string> MarketToYkStringMappings =
            new Dictionary<MarketEnum, string>
            {
                {MarketEnum.Comdty, "YKComdty"},
                {MarketEnum.Equity, "YKEquity"},
                {MarketEnum.Muni, "YKMuni"},
                {MarketEnum.Pfd, "YKPfd"},
                {MarketEnum.Client, "YKClient"},
                {MarketEnum.MMkt, "YKMMkt"},
                {MarketEnum.Govt, "YKGovt"},
                {MarketEnum.Corp, "YKCorp"},
                {MarketEnum.Index, "YKIndex"},
                {MarketEnum.Curncy, "YKCurncy"},
                {MarketEnum.Mtge, "YKMtge"}
            };

        public static bool TryGetYellowKey(string ticker, out MarketEnum market)
        {
            if (SearchResultTickerTranslations != null)
            {
                foreach (Tuple<string, string, MarketEnum> translation in SearchResultTickerTranslations)
                {
                    // Matches anywhere and ignores case; " EQUITY" is tested before " INDEX", so
                    // "SPX INDEX EQUITY" gives Equity.
                    if (ticker.Contains(translation.Item2, StringComparison.InvariantCultureIgnoreCase))
                    {
                        market = translation.Item3;
                        return true;
                    }
                }
            }

            // On a miss, Equity is the out value, but the false return is what marks the miss.
            market = MarketEnum.Equity;

            return false;
        }

        public static bool AppendYellowKey(Key key, string currentString, out string newString)
        {
            if (YellowKeyStrings.TryGetValue(key, out string ykString))
            {
                // For "IBM US Equity" and F9, the old word is removed, leaving "IBM US ", which
                // ends in a space, so the result is "IBM US Cmdty"; for "IBM" and F8, a space is
                // added to give "IBM Equity".
                currentString = RemoveExistingYellowKey(currentString);

                newString = currentString.EndsWith(" ")
                    ? currentString + ykString
                    : $"{currentString} {ykString}";

                return true;
            }

            // Keys other than F1 to F12 leave the text unchanged and return false.
            newString = currentString;

            return false;
        }

        public static string RemoveExistingYellowKey(string currentString)
        {
            // Trailing blanks are trimmed only for the check; if no suffix word ends the text, the
            // original untrimmed string is returned.
            string workingString = currentString.TrimEnd();

            foreach (string ykString in YellowKeyStrings.Values)
            {
                if (workingString.EndsWith(ykString))
                    return workingString.Substring(0, workingString.Length - ykString.Length);
            }

            return currentString;
        }

        public static string FixYellowKey(string currentString)
        {
            foreach (string ykString in YellowKeyStrings.Values)
            {
                // Rewrites only the first occurrence of the first word found into its table
                // casing, so "ibm us equity" becomes "ibm us Equity"; the match is a plain
                // substring, not a whole word.
                int index = currentString.IndexOf(ykString, 0, StringComparison.InvariantCultureIgnoreCase);
                if (index >= 0)
                    return $"{currentString.Substring(0, index)}{ykString}{currentString.Substring(index + ykString.Length)}";
            }

            return currentString;
        }

        public static string GetTickerFromSearchResultString(string seachResultTickerString)
        {
            if (seachResultTickerString == null)
                throw new ArgumentNullException(nameof(seachResultTickerString));

            // Tags are matched case-sensitively, and every copy of the first matching tag is
            // replaced, so "IBM US<equity>" becomes "IBM US EQUITY".
            foreach (Tuple<string, string, MarketEnum> translation in SearchResultTickerTranslations)
            {
                if (seachResultTickerString.Contains(translation.Item1))
                    return seachResultTickerString.Replace(translation.Item1, translation.Item2);
            }

            return seachResultTickerString;
        }

        public static MarketEnum GetMarketFromTicker(string ticker, MarketEnum defaultValue = MarketEnum.Equity)
        {
            if (SearchResultTickerTranslations != null)
            {
                foreach (Tuple<string, string, MarketEnum> translation in SearchResultTickerTranslations)
                {
                    // The same scan as TryGetYellowKey, except that a miss returns the caller's
                    // default.
                    if (ticker.Contains(translation.Item2, StringComparison.InvariantCultureIgnoreCase))
                        return translation.Item3;
                }
            }

            return defaultValue;
        }

        public static string GetYkStringFromTicker(string ticker)
        {
            MarketEnum market = GetMarketFromTicker(ticker, MarketEnum.Equity);

            return MarketToYkStringMappings.TryGetValue(market, out string ykString) ? ykString : "YKEquity";
        }
    }
}
