/*
 * Maps each feature-set tier to a display string.
 */
using Talrarel.KorDss.Common.Enums;

namespace Talrarel.KorDss.Common.Extensions
{
    public static class FeatureSetTypeExtensions
    {
        public static string DisplayName(this FeatureSetType featureSet)
        {
            switch (featureSet)
            {
                case FeatureSetType.Utility:
                    return "Utility";
                case FeatureSetType.Basic:
                    return "Basic";
                case FeatureSetType.Premium:
                    return "Premium";
                // Values without a case fall back to the enum member's own name, or to its number
                // if the value is undefined.
                default:
                    return featureSet.ToString();
            }
        }
    }
}
