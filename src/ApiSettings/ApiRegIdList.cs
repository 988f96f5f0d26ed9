/*
 * Holds the setting ids that ApiRegistrySettings reads, each in the form "SECTION:NAME", where the
 * part before the colon and the part after it are passed separately to the registry lookup.
 */
namespace Talrotro.FunctionBuilder.Common.ApiSettings
{
    public static class ApiRegIdList
    {
        public const string AdornerMenuIsDisabled = "FUNCTIONBUILDER:ADORNERMENUISDISABLED";
        public const string DisabledForBdhIntradayRawAdjustments = "BBRTD:DISABLEDFORBDHINTRADAYRAWADJUSTMENTOPTIONS";
        public const string IsEnabledForSoftwareRendering = "OFCUI:IS_ENABLED_FOR_SOFTWARE_RENDERING";
        public const string FbFieldsCanHaveOverridesDisplay = "OFCUI:FBFIELDSCANHAVEOVERRIDESDISPLAY";
        public const string IsEnabledForW10Chrome = "OFCUI:IS_ENABLED_FOR_W10_CHROME";
        public const string IsEnabledForUiAutomation = "OFCUI:IS_ENABLED_FOR_UI_AUTOMATION";
        public const string IsEnabledForBundledMetadata = "OFCUI:IS_ENABLED_FOR_BUNDLED_METADATA";
        public const string DynamicBFXImpliedDisabled = "OFCUI:DYNAMIC_BFXIMPLIED_DISABLED";
    }
}
