/*
 * Checks two data types. BbMarketField must survive an XmlSerializer round trip with its
 * description kept in a CDATA section. LiteralValueConcurrentDictionary.SetFrom must replace the
 * whole contents and store bracketed names without their brackets, so "[Prices]" is found as
 * "PRICES".
 */
namespace Talrotro.FunctionBuilder.Common.Tests
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using Talrotro.FunctionBuilder.Common.Data;
    using Talrotro.FunctionBuilder.Common.Enumerations;
    using Xunit;

    public class DataTests
    {
        [Fact]
        public void BbMarketField_XmlRoundTripKeepsMarkupInCData()
        {
            var field = new BbMarketField
            {
                Market = MarketEnum.Govt,
                Mnemonic = "PX_LAST",
                Description = "Last <b>price</b> & more",
                ExtendedDescription = "Ext",
                DataSources = new[] { BbApiDataSource.History, BbApiDataSource.Realtime }
            };
            var serializer = new XmlSerializer(typeof(BbMarketField));
            var writer = new StringWriter();
            serializer.Serialize(writer, field);

            // Inside CDATA the tag and the ampersand appear as typed; written as plain element
            // text they would be escaped as entities and this check would fail.
            Assert.Contains("<![CDATA[Last <b>price</b> & more]]>", writer.ToString());
            var loaded = (BbMarketField)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(field.Description, loaded.Description);
            Assert.Equal("Ext", loaded.ExtendedDescription);
            Assert.Equal(MarketEnum.Govt, loaded.Market);
            Assert.Equal(field.DataSources, loaded.DataSources);
        }

        [Fact]
        public void LiteralValues_SetFromStripsBracketsAndReplacesContents()
        {
            var literals = new LiteralValueConcurrentDictionary();
            literals.SetFrom(new Dictionary<string, string> { { "Old", "1" } });
            // Only a name with both brackets is stripped, so "[Half" keeps its single bracket.
            // Because this second call replaces the contents, "Old" from the first call is gone.
            literals.SetFrom(new Dictionary<string, string> { { "[Prices]", "A1:A9" }, { "[Half", "B2" } });

            Assert.Equal("A1:A9", literals["PRICES"]);
            Assert.True(literals.ContainsKey("[Half"));
            Assert.False(literals.ContainsKey("Old"));
        }
    }
}
