/*
 * Indexes five special keys from MIN 0 to MAX 4, with MAXPLUS 5 one past the end. Each key's flag
 * is bit 1 << index, so Comma 0 maps to 1 and CloseParenthesis 4 maps to 16.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Enumerations {
	public enum SpecialKeyEnum {
		MIN,
		Comma = MIN,
		Equals,
		ControlSpace,
		OpenParenthesis,
		CloseParenthesis,
		MAXPLUS,
		MAX = CloseParenthesis
	}
	[Flags]
	public enum SpecialKeysEnabledFlags {
		None = 0,
		Comma = 1,
		Equals = 2,
		ControlSpace = 4,
		OpenParenthesis = 8,
		CloseParenthesis = 16
	}
}
