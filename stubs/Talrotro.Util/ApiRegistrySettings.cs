// Stand-in for the maker's Talrotro.Util library, which cannot be had: only the members that
// Talrotro.FunctionBuilder.Common calls, working on the registry (kept in files under Mono).
namespace Talrotro.Util
{
    using Microsoft.Win32;

    /// <summary>
    /// The feature switches, one registry key a section under the API registry key.
    /// </summary>
    public static class ApiRegistrySettings
    {
        public const string ApiRegistryKeyName = @"HKEY_CURRENT_USER\Software\Talrotro\ApiRegistry";

        /// <summary>
        /// Returns the string value named key under the section's key, or null where there is none.
        /// </summary>
        public static string GetKey(string section, string key)
        {
            return Registry.GetValue(ApiRegistryKeyName + @"\" + section, key, null) as string;
        }
    }
}
