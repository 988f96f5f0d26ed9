/*
 * Function flavors grouped by name prefix; BdhHistorical is zero, so it is the default value.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum FunctionFlavorEnum {
		BdhHistorical,
		BdhFundamentalsEstimates,
		BdhIntradayTicks,
		BdhIntradayBars,
		BsrchFlavorless,
		BsrchBondsAndLoans,
		BsrcLeague,
		BsrchComdtyNgflow,
		BsrchComdtyVessel,
		BsrchComdtyWeather
	}
}
