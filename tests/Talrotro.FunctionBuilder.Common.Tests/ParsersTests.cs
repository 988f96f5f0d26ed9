/*
 * Tests the parsers that classify typed text: Excel cell references and named ranges, Word
 * bookmarks, Excel date serial numbers, and recipe strings. Literals() builds the shared set of
 * known names, holding one range stored from "[Prices]", which both the Excel and the Word parser
 * look up.
 */
namespace Talrotro.FunctionBuilder.Common.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrotro.FunctionBuilder.Common.Data;
    using Talrotro.FunctionBuilder.Common.Data.Recipe;
    using Talrotro.FunctionBuilder.Common.Parsers;
    using Xunit;

    public class ParsersTests
    {
        private static LiteralValueConcurrentDictionary Literals()
        {
            var literals = new LiteralValueConcurrentDictionary();
            literals.SetFrom(new Dictionary<string, string> { { "[Prices]", "A1:A9" } });
            return literals;
        }

        [Fact]
        public void ExcelRefAndRange_RecognisesAddressesNamesAndFormulas()
        {
            var parser = new ExcelRefAndRangeParser(Literals());

            // An absolute address, the known name in any case, and an address joined to text with
            // & all count as references. "A0" fails because row zero is rejected here, although
            // ExcelAddress itself parses it.
            Assert.True(parser.GetIsRefOrRange("$B$12"));
            Assert.True(parser.GetIsRefOrRange("prices"));
            Assert.True(parser.GetIsRefOrRange("A1&\" x\""));
            Assert.False(parser.GetIsRefOrRange("A0"));
            // A column alone, text with a space and blank text are not references.
            Assert.False(parser.GetIsRefOrRange("B"));
            Assert.False(parser.GetIsRefOrRange("IBM US"));
            Assert.False(parser.GetIsRefOrRange(" "));

            // TryGetIsExcelAddress accepts a column alone with an empty Row, unlike
            // GetIsRefOrRange. Four column letters fail and leave the address null.
            Assert.True(parser.TryGetIsExcelAddress("AB7", out var address));
            Assert.Equal("7", address.Row);
            Assert.True(parser.TryGetIsExcelAddress("$B", out address));
            Assert.Equal(string.Empty, address.Row);
            Assert.False(parser.TryGetIsExcelAddress("ABCD1", out address));
            Assert.Null(address);

            // Surrounding spaces are ignored and the name's stored range is returned; an unknown
            // name fails.
            Assert.True(parser.TryGetIsRange(" Prices ", out string range));
            Assert.Equal("A1:A9", range);
            Assert.False(parser.TryGetIsRange("Volumes", out range));
        }

        [Fact]
        public void WordBookmark_IsReferenceWhenKnown()
        {
            var parser = new WordBookmarkReferenceParser(Literals());

            Assert.True(parser.GetIsBookmarkReference("PRICES"));
            Assert.False(parser.GetIsBookmarkReference("Volumes"));
        }

        [Fact]
        public void ExcelDate_CountsFromDayOneSkippingFebruary29()
        {
            // Serial 1 is 1 January 1900. A plain day count would put 61 on 2 March, so one serial
            // before it is spent on a 29 February 1900 that never existed, and 61 gives 1 March.
            Assert.True(ExcelDateTimeParser.TryGetExcelDate("1", out DateTime date));
            Assert.Equal(new DateTime(1900, 1, 1), date);
            Assert.True(ExcelDateTimeParser.TryGetExcelDate("61", out date));
            Assert.Equal(new DateTime(1900, 3, 1), date);
            Assert.True(ExcelDateTimeParser.TryGetExcelDate("45000", out date));
            Assert.Equal(new DateTime(2023, 3, 15), date);
            // Zero and 300000 are out of range and fail, while 434 shows GetStringMatchesExcelDate
            // still accepting 300000, so it checks the form of the text and not the range.
            Assert.False(ExcelDateTimeParser.TryGetExcelDate("0", out date));
            Assert.False(ExcelDateTimeParser.TryGetExcelDate("300000", out date));
            Assert.False(ExcelDateTimeParser.TryGetExcelDate("today", out date));

            Assert.True(ExcelDateTimeParser.GetStringMatchesExcelDate("300000"));
            Assert.False(ExcelDateTimeParser.GetStringMatchesExcelDate("today"));
        }

        [Fact]
        public void Recipe_ParsesElementsAndTags()
        {
            // Elements are split on ';' into verb:name:value. Verbs ignore case, and "set" with
            // the name "function" becomes SetFunction. The empty element between ";;" is skipped.
            // A delete drops its value "y". A value keeps any later colons, as in "10:30".
            Recipe recipe = new RecipeParser().Parse("set:function:BDP; SET:security:IBM US Equity {sec};; delete:x:y; set:start:{d} and {e}; set:time:10:30");

            Assert.Equal(
                new[]
                {
                    new RecipeElement { Verb = RecipeVerb.SetFunction, Name = "function", Value = "BDP" },
                    new RecipeElement { Verb = RecipeVerb.Set, Name = "security", Value = "IBM US Equity {sec}" },
                    new RecipeElement { Verb = RecipeVerb.Delete, Name = "x" },
                    new RecipeElement { Verb = RecipeVerb.Set, Name = "start", Value = "{d} and {e}" },
                    new RecipeElement { Verb = RecipeVerb.Set, Name = "time", Value = "10:30" }
                },
                recipe.Elements);
            // Only one tag per value is recorded, so "{d} and {e}" contributes "{d}" alone.
            Assert.Equal(new[] { "{sec}", "{d}" }, recipe.Tags.Keys.ToArray());
            // Element equality compares Name with case.
            Assert.NotEqual(new RecipeElement { Verb = RecipeVerb.Set, Name = "x" }, new RecipeElement { Verb = RecipeVerb.Set, Name = "X" });
        }

        /// <summary>
        /// A verb alone has too few tokens. A missing value, an unknown verb and a blank name are
        /// syntax errors. Each message quotes only the failing element, not the whole recipe.
        /// </summary>
        [Theory]
        [InlineData("set:function:BDP; delete", "Insufficient tokens in recipeLine: delete")]
        [InlineData("set:x", "Syntax error in recipeLine: set:x")]
        [InlineData("add:x:1", "Syntax error in recipeLine: add:x:1")]
        [InlineData("delete: :1", "Syntax error in recipeLine: delete: :1")]
        public void Recipe_BadLineThrows(string recipe, string message)
        {
            var e = Assert.Throws<RecipeParserException>(() => new RecipeParser().Parse(recipe));
            Assert.Equal(message, e.Message);
        }
    }
}
