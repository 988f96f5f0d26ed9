/*
 * Contract for user preferences written as XML, with each property as its own element;
 * PreferencesData implements it and repeats the same attributes on its properties.
 */
using System.Xml.Serialization;

namespace Talrotro.FunctionBuilder.Common.Data
{
    public interface IPreferencesData
    {
        [XmlElement]
        int FileVersion { get; set; }

        [XmlElement]
        int SaveFormat { get; set; }

        [XmlElement]
        bool ShowHintInPrompt { get; set; }

        [XmlElement]
        bool HintShouldAnimate { get; set; }

        [XmlElement]
        bool ShowSplash { get; set; }

        [XmlElement]
        int WindowWidth { get; set; }

        [XmlElement]
        bool AutoEditOnCellChanged { get; set; }
    }
}
