/*
 * Rewrites a URL by replacing each space with "%20" and each '/' with '|', copying every other
 * character as is, so "a b/c" becomes "a%20b|c".
 */
namespace Talrotro.FunctionBuilder.Common.Url
{
    using System.Collections.Generic;
    using System.Text;
    using ExtensionMethods;

    public static class TalrotroBlinksUrlEncoder
    {
        /// <summary>
        /// URL encode replacements for use with Talrotro blinks.
        /// </summary>
        /// <param name="url">the naked url</param>
        /// <returns>a properly encoded URL for use with Talrotro blinks</returns>
        public static string UrlEncode(string url)
        {
            var urlBuilder = new StringBuilder();
            url.ForEach(
                (c) =>
                {
                    string s;
                    if (Substitutions.TryGetValue(c, out s))
                    {
                        urlBuilder.Append(s);
                    }
                    else
                    {
                        urlBuilder.Append(c);
                    }
                });
            return urlBuilder.ToString();
        }

        /// <summary>
        /// Only these two characters change; '%' and '|' already in the input are left untouched,
        /// so the result cannot be decoded back unambiguously.
        /// </summary>
        private static Dictionary<char, string> Substitutions = new Dictionary<char, string>
                                                                    {
                                                                        {' ', "%20"},
                                                                        {'/', "|"},
                                                                    };
    }
}
