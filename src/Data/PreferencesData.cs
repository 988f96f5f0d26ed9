/*
 * Holds user preferences in an XML-serializable form. The constructor stamps the current file
 * version and fills in defaults, so when XmlSerializer creates an instance and reads a file, any
 * element the file lacks keeps its default. GetValuesFrom copies settings from another instance
 * and leaves this instance's file version alone.
 */
using System;
using System.Xml.Serialization;
using Talrotro.Util;

namespace Talrotro.FunctionBuilder.Common.Data
{
    [Serializable]
    public class PreferencesData : IPreferencesData
    {
        /// <summary>
        /// Written into each new instance; a loaded file's FileVersion element overwrites it.
        /// </summary>
        private const int PREFERENCES_FILE_VERSION = 5;

        public PreferencesData()
        {
            FileVersion = PREFERENCES_FILE_VERSION;

            SetDefaults();
        }

        private void SetDefaults()
        {
            // This is all in lieu of constructor initialization due to the need for XmlSerialization support for types created from the preferences files.

            SaveFormat = 4;

            ShowHintInPrompt = true;
            HintShouldAnimate = true;
            // The splash screen defaults to on only when RegistrySettings.UseHKCU.Value is false.
            ShowSplash = !RegistrySettings.UseHKCU.Value;
            WindowWidth = 0;
            AutoEditOnCellChanged = true;
        }

        public void GetValuesFrom(PreferencesData preferencesData)
        {
            // Skip FileVersion as that is unchanged
            SaveFormat = preferencesData.SaveFormat;
            ShowHintInPrompt = preferencesData.ShowHintInPrompt;
            HintShouldAnimate = preferencesData.HintShouldAnimate;
            ShowSplash = preferencesData.ShowSplash;
            WindowWidth = preferencesData.WindowWidth;
            AutoEditOnCellChanged = preferencesData.AutoEditOnCellChanged;
        }

        [XmlElement]
        public int FileVersion { get; set; }

        [XmlElement]
        public int SaveFormat { get; set; }

        [XmlElement]
        public bool ShowHintInPrompt { get; set; }

        [XmlElement]
        public bool HintShouldAnimate { get; set; }

        [XmlElement]
        public bool ShowSplash { get; set; }

        [XmlElement]
        public int WindowWidth { get; set; }

        [XmlElement]
        public bool AutoEditOnCellChanged { get; set; }
    }
}
