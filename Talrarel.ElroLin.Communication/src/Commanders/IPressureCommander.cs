/*
 * Declares address-keyed pressure settings as Set/Get pairs: latitude in degrees, depth offset and
 * altitude in meters as floats, and a DucerMounting value. Every setter returns bool.
 */
using Talrarel.Common.Enums;

namespace Talrarel.ElroLin.Communication.Commanders {
    public interface IPressureCommander {
        bool SetLatitude(uint address, float latitudeDegrees);
        bool SetDepthOffset(uint address, float offsetMeters);
        bool SetAltitude(uint address, float altitudeMeters);
        bool SetDucerMounting(uint address, DucerMounting mounting);
        float GetAltitude(uint address);
        float GetDepthOffset(uint address);
        DucerMounting GetDucerMounting(uint address);
        float GetLatitude(uint address);
    }
}
