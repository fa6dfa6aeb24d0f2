/*
 * Holds KFixed, K2, K3 and K4 as strings, matching SetRawCoefficients.
 */
namespace Talrarel.ElroLin.Communication.DataStructures {
    internal struct RawCoefficients {
        internal string KFixed;
        internal string K2;
        internal string K3;
        internal string K4;
    }
}
