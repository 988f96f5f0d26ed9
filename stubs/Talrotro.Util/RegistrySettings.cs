// Stand-in for the maker's Talrotro.Util library, which cannot be had: only the members that
// Talrotro.FunctionBuilder.Common calls, working on the registry (kept in files under Mono).
namespace Talrotro.Util
{
    using System;
    using Microsoft.Win32;

    /// <summary>
    /// The utility settings, each a value under the Util registry key.
    /// </summary>
    public static class RegistrySettings
    {
        public const string UtilKeyName = @"HKEY_CURRENT_USER\Software\Talrotro\Util";

        /// <summary>
        /// A DWORD: any value but 0 is true, and a missing one is false.
        /// </summary>
        public static readonly RegistrySetting<bool> UseHKCU = new RegistrySetting<bool>("UseHKCU", value => value is int number && number != 0);

        /// <summary>
        /// A string holding a file path; a missing one is null.
        /// </summary>
        public static readonly RegistrySetting<string> BBCommPath = new RegistrySetting<string>("BBCommPath", value => value as string);
    }

    /// <summary>
    /// One value under the Util registry key, read anew each time Value is read.
    /// </summary>
    public class RegistrySetting<T>
    {
        private readonly string _valueName;
        private readonly Func<object, T> _convert;

        public RegistrySetting(string valueName, Func<object, T> convert)
        {
            _valueName = valueName;
            _convert = convert;
        }

        public T Value
        {
            get { return _convert(Registry.GetValue(RegistrySettings.UtilKeyName, _valueName, null)); }
        }
    }
}
