/*
 * Lists five API data sources, with Data as the zero default value.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum BbApiDataSource {
			Data,
			EQS,
			History,
			Realtime,
			Timeseries
	};
}
