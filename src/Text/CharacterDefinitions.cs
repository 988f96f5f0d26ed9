/*
 * Only the straight double quote counts; other quote characters do not.
 */
namespace Talrotro.FunctionBuilder.Common.Text
{
    public static class CharacterDefinitions
    {
        public static bool IsQuote(char c)
        {
            return c == '"';
        }
    }
}
