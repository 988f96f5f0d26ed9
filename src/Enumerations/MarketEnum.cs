/*
 * Each market has its own power-of-two bit from 2 to 2048, so values can be OR-combined; Unknown
 * is 0.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum MarketEnum { 
		Unknown, 
		Comdty = 2, 
		Equity = 4, 
		Muni = 8, 
		Pfd = 16, 
		Client = 32, 
		MMkt = 64, 
		Govt = 128, 
		Corp = 256, 
		Index = 512, 
		Curncy = 1024, 
		Mtge = 2048 
	}
}
