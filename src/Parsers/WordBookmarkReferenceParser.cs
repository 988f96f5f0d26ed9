/*
 * Reports a string as a bookmark reference exactly when it is a key in the injected literal-value
 * dictionary; the value looked up is discarded.
 */
namespace Talrotro.FunctionBuilder.Common.Parsers
{
    using Talrotro.FunctionBuilder.Common.Data;

    public class WordBookmarkReferenceParser : IWordBookmarkReferenceParser
    {
        private ILiteralValueConcurrentDictionary _literalValueDictionary;

        public WordBookmarkReferenceParser(ILiteralValueConcurrentDictionary literalValueDictionary)
        {
            _literalValueDictionary = literalValueDictionary;
        }

        public bool GetIsBookmarkReference(string s)
        {
            string bkmkName;

            var rc = _literalValueDictionary.TryGetValue(s, out bkmkName);

            return rc;
        }
    }
}
