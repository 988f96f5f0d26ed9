/*
 * Combinable text decoration bits; for example, Bold | Underline gives 3.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Text {
	[Flags]
	public enum TextDecorationEnum { None=0x00, Bold=0x01, Underline=0x02, Hyperlink=0x04 }
}
