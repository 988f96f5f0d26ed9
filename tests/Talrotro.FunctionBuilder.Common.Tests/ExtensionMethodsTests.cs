/*
 * Exercises the string, sequence, StringBuilder, dictionary and collection extension methods by
 * asserting concrete inputs and outputs. The cases pin edge behaviour that a change could quietly
 * shift: quote tracking for an index past the end, Contains with an empty value, the index carried
 * through character removal, and AsEnumerable giving a snapshot.
 */
namespace Talrotro.FunctionBuilder.Common.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using Talrotro.FunctionBuilder.Common.ExtensionMethods;
    using Xunit;

    public class ExtensionMethodsTests
    {
        [Fact]
        public void StringExtensions_QuotesContainsBlanksAndStripping()
        {
            // Index 6 lies after an opening quote that is never closed, so it counts as quoted. In
            // the next case the quote pair closes at index 4, before the 'x' at 6. Index 3 is past
            // the end of "ab" and gives false.
            Assert.True("=BDP(\"IBM".IndexPositionIsInQuotes(6));
            Assert.False("\"IBM\" x".IndexPositionIsInQuotes(6));
            Assert.False("ab".IndexPositionIsInQuotes(3));
            Assert.True("a\"b".HasQuote());
            Assert.True("IBM Equity".Contains("EQUITY", StringComparison.OrdinalIgnoreCase));
            // An empty value gives false here, unlike the framework's string.Contains, which
            // returns true for an empty string.
            Assert.False("IBM".Contains(string.Empty, StringComparison.Ordinal));
            Assert.True(" \t".IsNullOrWhiteSpace());
            Assert.True("\u0001 ".IsNullOrWhiteSpaceOrControls());
            Assert.False(" x".IsNullOrWhiteSpaceOrControls());
            Assert.Equal("a\tb", "a\\tb".Unescape());
            Assert.Equal("IBMUS", "I-B M/US".Strip(" -/"));
        }

        [Fact]
        public void RemoveMatchingCharacters_KeepsIndexOnSameCharacter()
        {
            // In "a\nbc\rd" index 5 is the 'd'; the two control characters before it are removed,
            // so the same 'd' is at index 3 in "abcd".
            int index = 5;
            Assert.Equal("abcd", "a\nbc\rd".RemoveControlCharacters(ref index));
            Assert.Equal(3, index);

            index = 1;
            Assert.Equal("acd", "a\n\u0002cd".RemoveControlCharacters(ref index));
            Assert.Equal(1, index);

            Assert.Equal("xyz", "x1y2z".RemoveMatchingCharacters(char.IsDigit));
            Assert.Equal("ab", "a\u0007b".RemoveControlCharacters());
        }

        [Fact]
        public void SequenceHelpers_NeighboursForEachAndAppending()
        {
            var items = new[] { "a", "b", "c" };
            Assert.Equal("a", items.PrecedingItem("b"));
            Assert.Null(items.PrecedingItem("a"));
            Assert.Equal("z", items.PrecedingItem("x", "z"));
            Assert.Equal("c", items.FollowingItem("b"));
            Assert.Null(items.FollowingItem("c"));
            Assert.Equal("z", items.FollowingItem("x", "z"));

            var indexed = new List<string>();
            items.ForEach((item, i) => indexed.Add(item + i));
            Assert.Equal(new[] { "a0", "b1", "c2" }, indexed);

            var builder = new StringBuilder();
            // AppendItemsDelimited writes the delimiter only between items and AppendItems writes
            // none, so the builder holds "a, b, c" followed by "ABC".
            builder.AppendItemsDelimited(items, ", ", (b, item) => b.Append(item));
            builder.AppendItems(items, (b, item) => b.Append(item.ToUpper()));
            Assert.Equal("a, b, cABC", builder.ToString());

            var values = new Dictionary<string, object> { { "n", 3 }, { "s", "x" } };
            // The typed TryGetValue succeeds only when the stored object has the requested type:
            // "s" holds a string, so reading it as int fails, and the missing key "m" fails too.
            Assert.True(values.TryGetValue("n", out int n));
            Assert.Equal(3, n);
            Assert.False(values.TryGetValue("s", out n));
            Assert.False(values.TryGetValue("m", out string s));

            var collection = new ObservableCollection<int> { 1, 2 };
            // The later Add is not seen through snapshot, so AsEnumerable copies the items rather
            // than wrapping the live collection.
            var snapshot = collection.AsEnumerable();
            collection.Add(3);
            Assert.Equal(new[] { 1, 2 }, snapshot);
        }
    }
}
