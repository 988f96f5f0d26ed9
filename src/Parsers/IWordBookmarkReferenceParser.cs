/*
 * Contract for testing whether a string is a bookmark reference.
 */
namespace Talrotro.FunctionBuilder.Common.Parsers {
	public interface IWordBookmarkReferenceParser {
		bool GetIsBookmarkReference(string s);
	}
}
