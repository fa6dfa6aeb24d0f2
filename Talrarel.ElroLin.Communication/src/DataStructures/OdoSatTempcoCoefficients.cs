/*
 * Holds the K6 and K7 coefficients as strings, matching SetOdoSatTempcoCoefficients.
 */
namespace Talrarel.ElroLin.Communication.DataStructures
{
    internal struct OdoSatTempcoCoefficients
    {
        public string K6;
        public string K7;
    };
}
