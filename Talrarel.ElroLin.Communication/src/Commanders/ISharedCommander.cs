/*
 * Declares calibration operations keyed by a uint address and a ushort deviceOrMeasurement; a
 * ushort holds every SpecificCodes value, up to Handheld = 0xFF00. User calibration and polynomial
 * coefficients travel as float[] of no fixed length. Tempco is set as a float but read back as a
 * string. SetOdoSatTempcoCoefficients alone lacks the ushort selector and takes k6 and k7 as
 * strings.
 */
using System;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.Commanders {
    public interface ISharedCommander {
        DateTime? GetUserCalibrationTime(uint address, ushort deviceOrMeasurement);
        CalibrationDataStatus GetDataCalibrationStatus(uint address, ushort deviceOrMeasurement);
        QcScore GetQCScore(uint address, ushort deviceOrMeasurement);
        string GetTempcoCoefficients(uint address, ushort deviceOrMeasurement);
        float[] GetUserCalibrationCoefficients(uint address, ushort deviceOrMeasurement);
        bool SetUserCalibrationCoefficients(uint address, ushort deviceOrMeasurement, float[] coefficients);
        bool SetOdoSatTempcoCoefficients(uint address, string k6, string k7);
        bool SetTempcoCoefficients(uint address, ushort deviceOrMeasurement, float tempco);
        bool SetSelectedReferenceTemperature(uint address, ushort deviceOrMeasurement, float data);
        float GetSelectedReferenceTemperature(uint address, ushort deviceOrMeasurement);
        bool SetUserPolynomialCoefficients(uint address, ushort deviceOrMeasurement, float[] coefficients);
        float[] GetUserPolynomialCoefficients(uint address, ushort deviceOrMeasurement);
    }
}
