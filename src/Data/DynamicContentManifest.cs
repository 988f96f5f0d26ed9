/*
 * Serializable lists of startup file URIs and help file URIs, as strings.
 */
using System;

namespace Talrotro.FunctionBuilder.Common.Data
{
    [Serializable]
    public class DynamicContentManifest
    {
        public string[] StartupFileUris { get; set; }

        public string[] HelpFileUris { get; set; }
    }
}
