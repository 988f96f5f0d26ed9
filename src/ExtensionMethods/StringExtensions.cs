using System;
using System.Linq;
using System.Text.RegularExpressions;
using Talrotro.FunctionBuilder.Common.Text;

namespace Talrotro.FunctionBuilder.Common.ExtensionMethods
{
    public static class StringExtensions
    {
        /// <summary>
        /// This counts the quote characters before the index, and an odd count means the index is
        /// inside quotes. Indexes past the end return false, and an index equal to the length
        /// counts the whole string.
        /// </summary>
        public static bool IndexPositionIsInQuotes(this string s, int index)
        {
            if (index > s.Length)
                return false;

            return (index == s.Length ? s : s.Substring(0, index)).Count(CharacterDefinitions.IsQuote) % 2 == 1;
        }

        public static bool HasQuote(this string s)
        {
            return s.Any(CharacterDefinitions.IsQuote);
        }

        public static bool Contains(this string s, string value, StringComparison comparisonType)
        {
            // An empty or null value never matches, unlike string.Contains, which treats an empty
            // value as matching.
            return !string.IsNullOrEmpty(value) && s.IndexOf(value, comparisonType) >= 0;
        }

        public static bool IsNullOrWhiteSpace(this string s)
        {
            // Null, empty and all-whitespace strings all give true.
            return string.IsNullOrEmpty(s) || s.Trim().Length == 0;
        }

        public static bool IsNullOrWhiteSpaceOrControls(this string s)
        {
            // A null string gives true. An empty string also gives true, because All holds over no
            // characters.
            return s == null || s.ToCharArray().All(c => char.IsControl(c) || char.IsWhiteSpace(c));
        }

        public static string Unescape(this string s)
        {
            // Invalid escape sequences make Regex.Unescape throw an ArgumentException.
            return Regex.Unescape(s);
        }

        public static string Strip(this string s, string stripChars)
        {
            // Every character that appears in stripChars is removed, wherever it occurs.
            return new string(s.Where(c => stripChars.All(sc => sc != c)).ToArray());
        }

        // Create a new string from the original, removing all control characters in the process
        public static string RemoveControlCharacters(this string s)
        {
            int index = 0;
            return s.RemoveMatchingCharacters(char.IsControl, ref index);
        }

        // Create a new string from the original, removing all control characters in the process, and update the index
        // to reflect the position of the correct character index in the new string.
        public static string RemoveControlCharacters(this string s, ref int index)
        {
            return s.RemoveMatchingCharacters(char.IsControl, ref index);
        }

        // Create a new string from the original, removing all characters that satisfy the given matching criteria
        public static string RemoveMatchingCharacters(this string s, Predicate<char> characterMatchingPredicate)
        {
            int index = 0;
            return s.RemoveMatchingCharacters(characterMatchingPredicate, ref index);
        }

        // Create a new string from the original, removing all characters that satisfy the given matching criteria, and
        // update the index to reflect the position of the correct character index in the new string.
        public static string RemoveMatchingCharacters(this string s, Predicate<char> characterMatchingPredicate, ref int index)
        {
            var chars = s.ToCharArray();
            int destIndex = 0;

            // Kept characters are compacted in place within the same array, so destIndex never
            // passes sourceIndex.
            for (int sourceIndex = 0, length = s.Length; sourceIndex < length; sourceIndex++)
            {
                char currentChar = chars[sourceIndex];
                if (characterMatchingPredicate(currentChar))
                {
                    // Then current char needs to be removed
                    if (index > destIndex)
                        index -= 1;
                }
                else
                    chars[destIndex++] = currentChar;
            }

            // The array is trimmed to the kept characters before the string is built.
            Array.Resize(ref chars, destIndex);

            return new string(chars);
        }
    }
}
