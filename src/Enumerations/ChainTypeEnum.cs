/*
 * Chain categories, with Unknown as zero, so an unassigned value reads as Unknown.
 */
namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum ChainTypeEnum {
		Unknown,
		Bonds,
		Loans,
		Options,
		Mtge,
		Munis,
		Pfd,
		Members
	}
}
