/*
 * Tests YellowKeyHelper's handling of the market word at the end of a ticker: appending or
 * replacing it for a function key, fixing its case, and reading the market from it.
 */
namespace Talrotro.FunctionBuilder.Common.Tests
{
    using System.Windows.Input;
    using Talrotro.FunctionBuilder.Common.Enumerations;
    using Talrotro.FunctionBuilder.Common.Helpers;
    using Xunit;

    public class YellowKeyHelperTests
    {
        [Fact]
        public void AppendYellowKey_ReplacesExistingKey()
        {
            // F8 swaps the trailing "Govt" for "Equity", and F2 appends "Govt" after the existing
            // trailing space. A key that maps to no market returns false and leaves the ticker as
            // given.
            Assert.True(YellowKeyHelper.AppendYellowKey(Key.F8, "IBM US Govt", out string ticker));
            Assert.Equal("IBM US Equity", ticker);
            Assert.True(YellowKeyHelper.AppendYellowKey(Key.F2, "T 2 ", out ticker));
            Assert.Equal("T 2 Govt", ticker);
            Assert.False(YellowKeyHelper.AppendYellowKey(Key.A, "IBM", out ticker));
            Assert.Equal("IBM", ticker);
            // A trailing space after the market word stops it from being removed.
            Assert.Equal("IBM US equity ", YellowKeyHelper.RemoveExistingYellowKey("IBM US equity "));
        }

        [Fact]
        public void Tickers_GiveMarketsAndKeys()
        {
            // Only the market word is recased; the rest of the ticker is kept.
            Assert.Equal("ibm us Equity", YellowKeyHelper.FixYellowKey("ibm us EQUITY"));
            // An angle-bracketed "<equity>" is replaced by a space and the whole ticker
            // upper-cased, while "<Equity>" is returned unchanged.
            Assert.Equal("IBM US EQUITY", YellowKeyHelper.GetTickerFromSearchResultString("IBM US<equity>"));
            Assert.Equal("IBM US<Equity>", YellowKeyHelper.GetTickerFromSearchResultString("IBM US<Equity>"));

            Assert.True(YellowKeyHelper.TryGetYellowKey("T 2 Govt", out MarketEnum market));
            Assert.Equal(MarketEnum.Govt, market);
            // "XEQUITY" fails because the market is not a separate word, yet market is still set
            // to Equity.
            Assert.False(YellowKeyHelper.TryGetYellowKey("XEQUITY", out market));
            Assert.Equal(MarketEnum.Equity, market);

            Assert.Equal(MarketEnum.Index, YellowKeyHelper.GetMarketFromTicker("SPX INDEX"));
            // With no market word, the given default is returned. The dash is dropped from
            // "M-Mkt", and a ticker with no market gives "YKEquity".
            Assert.Equal(MarketEnum.Unknown, YellowKeyHelper.GetMarketFromTicker("SPX", MarketEnum.Unknown));
            Assert.Equal("YKMMkt", YellowKeyHelper.GetYkStringFromTicker("X M-Mkt"));
            Assert.Equal("YKEquity", YellowKeyHelper.GetYkStringFromTicker("SPX"));
        }
    }
}
