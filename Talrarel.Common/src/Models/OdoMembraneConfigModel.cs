using System;
using System.Globalization;
using Talrarel.Common.Utilities;

namespace Talrarel.Common.Models
{
    public class OdoMembraneConfigModel
    {
        #region Properties

        ///The Membrane is described with 8 Fields (capfactors).  Each field is a 4 byte hex string.
        ///This factory data need not be changed by the user but is presented for informational purposes. The
        ///last field (KC) is a checksum over K1 to K7. When this value is added to the other fields, an arithmetic checksum result of
        ///zero is obtained.


        /// <summary>
        /// The day/time the membrane got programmed
        /// </summary>
        public DateTime? OdoMembraneLastDateUpdated { get; private set; }

        public string K1 { get; private set; }
        public string K2 { get; private set; }
        public string K3 { get; private set; }
        public string K4 { get; private set; }
        public string K5 { get; private set; }

        public string K6 { get; private set; }

        public string K7 { get; private set; }

        /// <summary>
        /// is a checksum over the all k values
        /// </summary>
        public string KC { get; private set; }
        /// <summary>
        /// Dissolved oxygen concentration is directly proportional to 
        /// this number, based on the Winkler titration result for a cal sample
        /// </summary>
        public Single OdoGain { get; private set; }
        /// <summary>
        /// Uniquely identifies the membrane capSN
        /// </summary>
        public string MembraneSN { get; private set; }
        /// <summary>
        /// Factor used to set the k1
        /// </summary>
        public string FactorTo { get; private set; }
        /// <summary>
        ///  Raw coefficients; used to set the KFixed, k2, k3 and k4
        /// </summary>
        public string RawCoefficents { get; private set; }
        /// <summary>
        /// This is similar to RawCoefficents but not used much.  this is used to set the k6 and k7
        /// </summary>
        public string TempcoCoefficients { get; private set; }
        /// <summary>
        /// this is taken from the first four raw coefficients
        /// </summary>
        public string KFixed { get; private set; }

        /// <summary>
        /// Validates the hex and lenth of the K1 field
        /// </summary>
        public bool K1IsValid { get { return K1.Length == KValuesLength && IsByteConversionSuccessful(K1); } }

        /// <summary>
        /// Validates the hex and lenth of the K2 field
        /// </summary>
        public bool K2IsValid { get { return K2.Length == KValuesLength && IsByteConversionSuccessful(K2); } }

        /// <summary>
        /// Validates the hex and lenth of the K3 field
        /// </summary>
        public bool K3IsValid { get { return K3.Length == KValuesLength && IsByteConversionSuccessful(K3); } }

        /// <summary>
        /// Validates the hex and lenth of the K4 field
        /// </summary>
        public bool K4IsValid { get { return K4.Length == KValuesLength && IsByteConversionSuccessful(K4); } }

        /// <summary>
        /// Validates the hex and lenth of the K5 field
        /// </summary>
        public bool K5IsValid { get { return K5.Length == KValuesLength && IsByteConversionSuccessful(K5); } }

        /// <summary>
        /// Validates the hex and lenth of the K6 field
        /// </summary>
        public bool K6IsValid { get { return K6.Length == KValuesLength && IsByteConversionSuccessful(K6); } }

        /// <summary>
        /// Validates the hex and lenth of the K7 field
        /// </summary>
        public bool K7IsValid { get { return K7.Length == KValuesLength && IsByteConversionSuccessful(K7); } }

        /// <summary>
        /// Validates the KC field against the checksum of the k values
        /// </summary>
        public bool KCIsValid { get { return KC.ToUpper() == GenerateKCString().ToUpper(); } }

        #endregion

        #region C'tors

        public const int KValuesLength = 8;
        /// <summary>
        /// When false, K6 and K7 are left out of the KC checksum and their length is not checked.
        /// </summary>
        private readonly bool _useK6AndK7Values = true;
        /// <summary>
        /// Creates an instance of the model for the Odo Membrane
        /// </summary>
        /// <param name="odoMembraneLastDateUpdated">
        /// Date Last updated
        /// </param>
        /// <param name="odoGain">
        /// Odo Gain
        /// </param>
        /// <param name="membraneSN">
        /// Odo Membrane Serial Number
        /// </param>
        /// <param name="rawCoefficents">
        /// Raw Coefficents
        /// </param>
        /// <param name="factorTo">
        /// Factor To
        /// </param>
        /// <param name="tempcoCoefficients">
        /// Temp Co
        /// </param>
        /// <param name="useK6AndK7Values">
        /// Turns on and off the K6 and K7 values
        /// </param>
        public OdoMembraneConfigModel(DateTime? odoMembraneLastDateUpdated, Single odoGain, string membraneSN, 
            string rawCoefficents, string factorTo, string tempcoCoefficients, bool useK6AndK7Values)
        {
            _useK6AndK7Values = useK6AndK7Values;
            OdoMembraneLastDateUpdated = odoMembraneLastDateUpdated;
            OdoGain = odoGain;
            MembraneSN = membraneSN;
            RawCoefficents = rawCoefficents;
            FactorTo = factorTo;
            TempcoCoefficients = tempcoCoefficients;
            // The K values are derived here from the coefficient strings and serial number, so any
            // K values set earlier are replaced.
            UpdateKValuesFromCapSN();
        }

        /// <summary>
        /// Creates a copy of the instance
        /// </summary>
        public OdoMembraneConfigModel CreateCopy()
        {
            // The constructor rebuilds K values from the source strings; the explicit SetKValues
            // call then carries over K values that were set directly.
            var temp = new OdoMembraneConfigModel(OdoMembraneLastDateUpdated, OdoGain, MembraneSN, RawCoefficents, FactorTo, TempcoCoefficients, _useK6AndK7Values);
            temp.SetKValues(K1, K2, K3, K4, K5, K6, K7, KC);
            return temp;
        }

        #endregion C'tors

        #region Methods

        /// <summary>
        /// Sets the K values and derives the membrane serial number from K5
        /// </summary>
        /// <param name="k1">K1 value</param>
        /// <param name="k2">K2 value</param>
        /// <param name="k3">K3 value</param>
        /// <param name="k4">K4 value</param>
        /// <param name="k5">K5 value</param>
        /// <param name="k6">K6 value</param>
        /// <param name="k7">K7 value</param>
        /// <param name="kC">KC value</param>
        public void SetKValues(string k1, string k2, string k3, string k4, string k5, string k6, string k7, string kC)
        {
            K1 = k1;
            K2 = k2;
            K3 = k3;
            K4 = k4;
            K5 = k5;
            K6 = k6;
            K7 = k7;
            KC = kC;
            // MembraneSN is rebuilt from K5, so the serial number always follows the last K5 given
            // here.
            MembraneSN = UnitConversion.MembraneHexStringToSerialNum(K5);
        }

        /// <summary>
        /// This function will set k values based on passed parameters
        /// </summary>
        public void SetKValuesFromFloats(float capCoef1, float capCoef2, float capCoef3, float capCoef4, float capCoef5, float capCoef6, float capCoef7, float capCoef8)
        {
            K1 = TransformFromFloatToHexString(capCoef1);
            K2 = TransformFromFloatToHexString(capCoef2);
            K3 = TransformFromFloatToHexString(capCoef3);
            K4 = TransformFromFloatToHexString(capCoef4);
            K5 = TransformFromFloatToHexString(capCoef5);
            K6 = TransformFromFloatToHexString(capCoef6);
            K7 = TransformFromFloatToHexString(capCoef7);
            // Leading zeros are trimmed from KC only, keeping at least two characters, so KC may be
            // shorter than eight characters, unlike K1 to K7.
            KC = TransformFromFloatToHexString(capCoef8).TrimStart(new[] { '0' }).PadLeft(2, '0');
        }

        /// <summary>
        /// This function will convert all k values to float and return in an array
        /// </summary>
        public float[] ConvertedCapCoefs
        {
            get
            {
                try
                {
                    // A K value that is empty or not valid hex makes uint.Parse throw, and the
                    // catch then returns an empty array rather than partial results.
                    var floats = new[]
                    {
						TransformFromHexStringToFloat(K1),
						TransformFromHexStringToFloat(K2),
						TransformFromHexStringToFloat(K3),
						TransformFromHexStringToFloat(K4),
						TransformFromHexStringToFloat(K5),
						TransformFromHexStringToFloat(K6),
						TransformFromHexStringToFloat(K7),
						TransformFromHexStringToFloat(KC) 
					};
                    return floats;
                }
                catch
                {
                    return new float[0];
                }
            }
        }

        private float TransformFromHexStringToFloat(string hexString)
        {
            // Reads the hex as the raw IEEE bits of a float, so "3F800000" gives 1.0.
            uint intNumber = uint.Parse(hexString, NumberStyles.AllowHexSpecifier);
            var bytes = BitConverter.GetBytes(intNumber);
            return BitConverter.ToSingle(bytes, 0);
        }

        private string TransformFromFloatToHexString(float floatValue)
        {
            // The bytes are written highest first, which reverses the little-endian byte order
            // from BitConverter; "3f800000" is the result for 1.0f.
            byte[] b = BitConverter.GetBytes(floatValue);
            return "" +
                    b[3].ToString("x2") +
                    b[2].ToString("x2") +
                    b[1].ToString("x2") +
                    b[0].ToString("x2");
        }

        private bool IsByteConversionSuccessful(string kValue)
        {
            const int byteSize = 2;
            // Checks two characters at a time, so an odd length makes Substring throw; the callers
            // check the length first.
            for (int i = 0; i < kValue.Length; i += byteSize)
            {
                int byteValue;
                if (!Int32.TryParse(kValue.Substring(i, byteSize), NumberStyles.HexNumber, null, out byteValue))
                {
                    return false;
                }
            }
            return true;
        }


        private void UpdateKValuesFromCapSN()
        {
            // KFixed and K1 to K7 must all be generated before KC, because the checksum reads
            // them.
            KFixed = GenerateKFixedString();
            K1 = GenerateK1String();
            K2 = GenerateK2String();
            K3 = GenerateK3String();
            K4 = GenerateK4String();
            K5 = GenerateK5String();
            K6 = GenerateK6String();
            K7 = GenerateK7String();
            KC = GenerateKCString();
        }

        private string GenerateKFixedString()
        {
            var rawSplitStrings = RawCoefficents.Split(':');
            // The raw string holds at least 16 colon-separated decimal bytes, taken in groups of
            // four for KFixed, K2, K3 and K4; any fewer gives an empty string.
            if (rawSplitStrings.Length >= 16)
            {
                return HexDump(rawSplitStrings, 0, 4);
            }
            return string.Empty;
        }

        private string GenerateK1String()
        {
            var factorToSplitStrings = FactorTo.Split(':');
            // FactorTo needs four decimal bytes; for example "1:2:3:4" gives "01020304".
            if (factorToSplitStrings.Length >= 4)
            {
                return HexDump(factorToSplitStrings, 0, 4);
            }
            return string.Empty;
        }

        private string GenerateK2String()
        {
            var rawSplitStrings = RawCoefficents.Split(':');
            if (rawSplitStrings.Length >= 16)
            {
                return HexDump(rawSplitStrings, 4, 4);
            }
            return string.Empty;
        }

        private string GenerateK3String()
        {
            var rawSplitStrings = RawCoefficents.Split(':');
            if (rawSplitStrings.Length >= 16)
            {
                return HexDump(rawSplitStrings, 8, 4);
            }
            return string.Empty;
        }

        private string GenerateK4String()
        {
            var rawSplitStrings = RawCoefficents.Split(':');
            if (rawSplitStrings.Length >= 16)
            {
                return HexDump(rawSplitStrings, 12, 4);
            }
            return string.Empty;
        }

        private string GenerateK5String()
        {
            // Dashes from the converted serial number are removed, so K5 has the same plain hex
            // form as the others.
            return UnitConversion.SerialNumToMembraneHexString(MembraneSN).Replace("-", "");
        }

        private string GenerateK6String()
        {
            var coefSplitStrings = TempcoCoefficients.Split(':');
            // TempcoCoefficients needs eight bytes: the first four become K6 and the next four K7.
            if (coefSplitStrings.Length >= 8)
            {
                return HexDump(coefSplitStrings, 0, 4);
            }
            return string.Empty;
        }

        private string GenerateK7String()
        {
            var coefSplitStrings = TempcoCoefficients.Split(':');
            if (coefSplitStrings.Length >= 8)
            {
                return HexDump(coefSplitStrings, 4, 4);
            }
            return string.Empty;
        }

        private string GenerateKCString()
        {
            string converted = string.Empty;
            // If any K value that is used does not have 8 characters, the result is an empty
            // checksum, and KCIsValid then compares against an empty string.
            if (K1.Length != 8 || K2.Length != 8 || K3.Length != 8 || K4.Length != 8 || K5.Length != 8)
            {
                return converted.ToUpper();
            }

            if (_useK6AndK7Values)
            {
                if (K6.Length != 8 || K7.Length != 8)
                {
                    return converted.ToUpper();
                }
            }

            var coefHexValueStr = new System.Collections.ArrayList
            {
                K1.Substring(0, 2),
                K1.Substring(2, 2),
                K1.Substring(4, 2),
                K1.Substring(6, 2),
                K2.Substring(0, 2),
                K2.Substring(2, 2),
                K2.Substring(4, 2),
                K2.Substring(6, 2),
                K3.Substring(0, 2),
                K3.Substring(2, 2),
                K3.Substring(4, 2),
                K3.Substring(6, 2),
                K4.Substring(0, 2),
                K4.Substring(2, 2),
                K4.Substring(4, 2),
                K4.Substring(6, 2),
                K5.Substring(0, 2),
                K5.Substring(2, 2),
                K5.Substring(4, 2),
                K5.Substring(6, 2)
            };

            if (_useK6AndK7Values)
            {
                coefHexValueStr.Add(K6.Substring(0, 2));
                coefHexValueStr.Add(K6.Substring(2, 2));
                coefHexValueStr.Add(K6.Substring(4, 2));
                coefHexValueStr.Add(K6.Substring(6, 2));
                coefHexValueStr.Add(K7.Substring(0, 2));
                coefHexValueStr.Add(K7.Substring(2, 2));
                coefHexValueStr.Add(K7.Substring(4, 2));
                coefHexValueStr.Add(K7.Substring(6, 2));
            }

            // The checksum is the negated sum of all the bytes, so adding KC gives zero in the low
            // byte; for example bytes summing to 0x105 give -0x105, whose low byte is FB.
            int checksum = 0;
            foreach (string hexValue in coefHexValueStr)
            {
                checksum -= Convert.ToByte(hexValue, 16);
            }
            // A negative int formats as eight hex digits of two's complement, and only the last
            // two are kept.
            converted = checksum.ToString("x");
            if (converted.Length > 1)
            {
                converted = converted.Substring(converted.Length - 2);
            }
            return converted.ToUpper();

        }

        /// <summary>
        /// Each entry must be a decimal number from 0 to 255 so it prints as two hex digits; a
        /// non-numeric entry makes Int32.Parse throw.
        /// </summary>
        private string HexDump(string[] buffer, int offset, int size)
        {
            string hexDump = null;
            if (size <= 0)
            {
                // A size of zero or less returns null, not an empty string.
                return hexDump;
            }
            for (int i = offset; i < (offset + size); i++)
            {
                hexDump += string.Format("{0:X2}", Int32.Parse(buffer[i]));
            }

            if (hexDump != null)
            {
                hexDump = hexDump.ToUpper();
            }

            return hexDump;
        }

        #endregion Methods
    }
}
