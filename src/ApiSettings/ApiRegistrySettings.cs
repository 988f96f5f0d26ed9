/*
 * Answers yes/no feature questions from stored settings. Each wrapper passes one id from
 * ApiRegIdList to IsFuncEnabled, which splits the id at colons and reads the value for its first
 * two parts; only an exact "1" counts as true.
 */
namespace Talrotro.FunctionBuilder.Common.ApiSettings
{
    public static class ApiRegistrySettings
    {
        public static bool IsFuncEnabled(string apiRegId)
        {
            // return true if apiRegId is null so that UI items that have been disabled from ApiRegId do not wind up enabled
            if (string.IsNullOrWhiteSpace(apiRegId))
                return true;

            // Only the first two parts are used, so "A:B:C" is looked up as section A and name B;
            // an id without a colon falls through to false below.
            string[] parts = apiRegId.Split(':');
            if (parts.Length > 1)
            {
                string setting = Util.ApiRegistrySettings.GetKey(parts[0], parts[1]);
                // The comparison is exact and ordinal, so "true", " 1" or "01" all give false, as
                // does a missing value.
                return setting != null && setting == "1";
            }
            // return false for a bad id
            return false;
        }
        
        public static bool IsAdornerMenuDisabled()
        {
            return IsFuncEnabled(ApiRegIdList.AdornerMenuIsDisabled);
        }

        public static bool IsDisabledForBdhIntradayRawAdjustments()
        {
            return IsFuncEnabled(ApiRegIdList.DisabledForBdhIntradayRawAdjustments);
        }

        public static bool IsEnabledForSoftwareRendering()
        {
            return IsFuncEnabled(ApiRegIdList.IsEnabledForSoftwareRendering);
        }

        public static bool FbFieldsCanHaveOverridesDisplay()
        {
            return IsFuncEnabled(ApiRegIdList.FbFieldsCanHaveOverridesDisplay);
        }

        public static bool IsEnabledForW10Chrome()
        {
            return IsFuncEnabled(ApiRegIdList.IsEnabledForW10Chrome);
        }

        public static bool IsEnabledForUiAutomation()
        {
            return IsFuncEnabled(ApiRegIdList.IsEnabledForUiAutomation);
        }

        public static bool IsEnabledForBundledMetadata()
        {
            return IsFuncEnabled(ApiRegIdList.IsEnabledForBundledMetadata);
        }

        public static bool IsDisabledForDynamicBFxImplied()
        {
            return IsFuncEnabled(ApiRegIdList.DynamicBFXImpliedDisabled);
        }
    }
}
