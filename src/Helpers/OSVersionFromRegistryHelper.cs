/*
 * Reads the Windows major and minor version numbers from the registry and reports whether the
 * major version is 10.
 */
using System;
using Microsoft.Win32;

namespace Talrotro.FunctionBuilder.Common.Helpers
{
    public static class OSVersionFromRegistryHelper
    {
        private const string regPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        public static void GetMajorAndMinorVersion(out int majorVersion, out int minorVersion)
        {
            try
            {
                // GetValue returns the default 0 when the value is missing and null when the key
                // is missing; unboxing null or a non-int throws, and the catch then sets both
                // numbers to 0.
                majorVersion = (int)Registry.GetValue(regPath, "CurrentMajorVersionNumber", 0);
                minorVersion = (int)Registry.GetValue(regPath, "CurrentMinorVersionNumber", 0);
            }
            catch (Exception)
            {
                majorVersion = 0;
                minorVersion = 0;
            }
        }

        public static bool IsWindows10()
        {
            try
            {
                GetMajorAndMinorVersion(out int majorVersion, out _);
                return majorVersion == 10;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
