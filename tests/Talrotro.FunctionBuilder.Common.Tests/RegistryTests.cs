/*
 * Tests the settings and helpers that read the registry: the feature switches under the API
 * registry key, PreferencesData, the path converter for {BlpApiPath}, and the Windows version
 * helper. Parallel runs are switched off for the assembly because these tests write shared keys
 * that another test could read at the same time. xUnit builds a new instance for each test and
 * disposes it afterwards, so Dispose clears both current-user keys after every test.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Talrotro.FunctionBuilder.Common.Tests
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using Microsoft.Win32;
    using Talrotro.FunctionBuilder.Common.ApiSettings;
    using Talrotro.FunctionBuilder.Common.Data;
    using Talrotro.FunctionBuilder.Common.Helpers;
    using Talrotro.FunctionBuilder.Common.IO;
    using Xunit;

    /// <summary>
    /// Jobs that read the registry; each test's values are deleted afterwards.
    /// </summary>
    public class RegistryTests : IDisposable
    {
        /// <summary>
        /// The first two paths are relative to HKEY_CURRENT_USER, while VersionKey is a full
        /// local-machine path passed straight to Registry.SetValue.
        /// </summary>
        private const string ApiRegistryKey = @"Software\Talrotro\ApiRegistry";
        private const string UtilKey = @"Software\Talrotro\Util";
        private const string VersionKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        public void Dispose()
        {
            // Passing false means no exception when the key is absent, so disposing after a test
            // that never wrote it still works.
            Registry.CurrentUser.DeleteSubKeyTree(ApiRegistryKey, false);
            Registry.CurrentUser.DeleteSubKeyTree(UtilKey, false);
        }

        [Fact]
        public void IsFuncEnabled_IsOnOnlyForStoredOne()
        {
            // A switch is on only for the string "1": "true" counts as off, and an unwritten
            // switch is off. IsFuncEnabled gives true for a blank name and false for the OFCUI
            // section written here.
            Registry.SetValue(@"HKEY_CURRENT_USER\" + ApiRegistryKey + @"\OFCUI", "IS_ENABLED_FOR_W10_CHROME", "1");
            Registry.SetValue(@"HKEY_CURRENT_USER\" + ApiRegistryKey + @"\OFCUI", "IS_ENABLED_FOR_UI_AUTOMATION", "true");

            Assert.True(ApiRegistrySettings.IsEnabledForW10Chrome());
            Assert.False(ApiRegistrySettings.IsEnabledForUiAutomation());
            Assert.False(ApiRegistrySettings.IsAdornerMenuDisabled());
            Assert.True(ApiRegistrySettings.IsFuncEnabled(" "));
            Assert.False(ApiRegistrySettings.IsFuncEnabled("OFCUI"));
        }

        [Fact]
        public void PreferencesData_DefaultsCopyAndXmlRoundTrip()
        {
            // A new PreferencesData shows the splash by default, but once UseHKCU holds a nonzero
            // DWORD, instances created afterwards start with ShowSplash false. FileVersion starts
            // at 5.
            Assert.True(new PreferencesData().ShowSplash);
            Registry.SetValue(@"HKEY_CURRENT_USER\" + UtilKey, "UseHKCU", 1, RegistryValueKind.DWord);
            var preferences = new PreferencesData { SaveFormat = 7, WindowWidth = 640, HintShouldAnimate = false };
            Assert.False(preferences.ShowSplash);
            Assert.Equal(5, preferences.FileVersion);

            // GetValuesFrom copies the settings but keeps the target's own FileVersion, here 3.
            var copy = new PreferencesData { FileVersion = 3, ShowSplash = true };
            copy.GetValuesFrom(preferences);
            Assert.Equal(3, copy.FileVersion);
            Assert.Equal(640, copy.WindowWidth);
            Assert.False(copy.ShowSplash);

            var serializer = new XmlSerializer(typeof(PreferencesData));
            var writer = new StringWriter();
            serializer.Serialize(writer, preferences);
            var loaded = (PreferencesData)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(7, loaded.SaveFormat);
            Assert.False(loaded.HintShouldAnimate);

            // Elements missing from the XML keep their constructor defaults, so
            // AutoEditOnCellChanged stays true.
            var partial = (PreferencesData)serializer.Deserialize(new StringReader("<PreferencesData><SaveFormat>2</SaveFormat></PreferencesData>"));
            Assert.Equal(2, partial.SaveFormat);
            Assert.True(partial.AutoEditOnCellChanged);
        }

        [Fact]
        public void BlpApiPathConverter_UsesRegistryFolderHoldingTestFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BlpApiPathConverterTest");
            Directory.CreateDirectory(folder);
            // The converter uses the folder of the BBCommPath file when that folder holds the test
            // file. It puts that folder in place of {BlpApiPath} and leaves the forward slash as
            // typed.
            File.WriteAllText(Path.Combine(folder, BlpApiPathConverter.PathTestFileName), string.Empty);
            Registry.SetValue(@"HKEY_CURRENT_USER\" + UtilKey, "BBCommPath", Path.Combine(folder, "bbcomm.exe"));

            Assert.Equal("x " + folder + "/fields.tbl", BlpApiPathConverter.SharedInstance.ConvertPath("x {BlpApiPath}/fields.tbl"));
        }

        [Fact]
        public void OSVersion_ReadsLocalMachineValues()
        {
            Registry.SetValue(VersionKey, "CurrentMajorVersionNumber", 10, RegistryValueKind.DWord);
            Registry.SetValue(VersionKey, "CurrentMinorVersionNumber", 2, RegistryValueKind.DWord);
            // The finally block removes the two written values even when an assert fails.
            try
            {
                OSVersionFromRegistryHelper.GetMajorAndMinorVersion(out int major, out int minor);
                Assert.Equal(10, major);
                Assert.Equal(2, minor);
                Assert.True(OSVersionFromRegistryHelper.IsWindows10());
            }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", true))
                {
                    key.DeleteValue("CurrentMajorVersionNumber");
                    key.DeleteValue("CurrentMinorVersionNumber");
                }
            }

            // Once the values are gone the helper no longer reports Windows 10, so it reads the
            // registry on each call.
            Assert.False(OSVersionFromRegistryHelper.IsWindows10());
        }
    }
}
