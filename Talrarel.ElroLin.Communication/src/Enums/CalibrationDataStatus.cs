/*
 * Status values are Stable 7, Unstable 8 and Unknown 0, which is the enum's default.
 */
namespace Talrarel.ElroLin.Communication.Enums {
    public enum CalibrationDataStatus {
        Stable = 7,
        Unstable = 8,
        Unknown = 0
    }
}
