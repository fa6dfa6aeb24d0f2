/*
 * Classifies probe types into sonde, handheld, bulkhead and depth groups by comparing against
 * fixed lists, and flags one sensor address. The groups overlap: Generic_Exo1_Exo counts as both
 * sonde and bulkhead. IsSensor works by exclusion, so it is true for every type outside the sonde,
 * handheld and bulkhead lists, including the depth types and any type not named here.
 */
using Talrarel.Common.Enums;

namespace Talrarel.Common.Utilities
{
    public static class TypeOfDevice
    {
        public static bool IsSonde(ProbeType deviceType)
        {
            if (deviceType == ProbeType.Exo1_Exo ||
                deviceType == ProbeType.Exo2_Exo ||
                deviceType == ProbeType.Exo3_Exo ||
                deviceType == ProbeType.Generic_Exo1_Exo ||
                deviceType == ProbeType.Generic_Exo2_Exo ||
                deviceType == ProbeType.Generic_Exo3_Exo)
            {
                return true;
            }

            return false;
        }

        public static bool IsHandheld(ProbeType deviceType)
        {
            // Handheld_Exo counts here but is left out of
            // DeviceInfo.ShouldUpdateDeviceUsingSondeFWProcess.
            if (deviceType == ProbeType.Handheld_Exo ||
                deviceType == ProbeType.Handheld_GPS_L3 ||
                deviceType == ProbeType.Handheld_No_GPS_L3 ||
                deviceType == ProbeType.Generic_Handheld_L3)
            {
                return true;
            }

            return false;
        }

        public static bool IsBulkhead(ProbeType deviceType)
        {
            if (deviceType == ProbeType.Bulkhead_2Port_L3 ||
                deviceType == ProbeType.Bulkhead_4Port_L3 ||
                deviceType == ProbeType.Bulkhead_5Port_L3 ||
                deviceType == ProbeType.Generic_Bulkhead_2Port_L3 ||
                deviceType == ProbeType.Generic_Bulkhead_4Port_L3 ||
                deviceType == ProbeType.Generic_Bulkhead_5Port_L3 ||
                deviceType == ProbeType.Generic_Exo1_Exo)
            {
                return true;
            }

            return false;
        }

        public static bool IsDepth(ProbeType deviceType)
        {
            if (deviceType == ProbeType.DepthNonVented100_Exo ||
                deviceType == ProbeType.DepthNonVented10_Exo ||
                deviceType == ProbeType.DepthNonVented250_Exo ||
                deviceType == ProbeType.DepthVented_Exo)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// All devices other than Sonde, Handheld &amp; Bulkhead
        /// </summary>
        public static bool IsSensor(ProbeType deviceType)
        {
            // For example, DepthVented_Exo is in none of the three lists and returns true;
            // Generic_Exo1_Exo is in two of them and returns false.
            if (!IsSonde(deviceType) && !IsHandheld(deviceType) && !IsBulkhead(deviceType))
            {
                return true;
            }

            return false;
        }

        public static bool IsProODOSensor(uint address)
        {
            // Decides on the address alone with no probe type check; only an address of exactly 83
            // returns true.
            return (address == 83); //ODO
        }
    }
}
