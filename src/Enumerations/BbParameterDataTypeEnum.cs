/*
 * Serializable parameter data types; Unknown is zero, so an unset field defaults to it.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Enumerations {
	[Serializable]
	public enum BbParameterDataTypeEnum {
		Unknown,
		String,
		Integer,
		Decimal,
		Date,
		DateTime,
		Boolean,
		BChainPredicate,
		Table
	}
}
