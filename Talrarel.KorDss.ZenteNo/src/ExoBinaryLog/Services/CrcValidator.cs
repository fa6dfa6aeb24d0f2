/*
 * Checks a frame's stored CRC by recomputing it over the covered bytes with the injected
 * ICrcCalculator and comparing the two.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services.Interfaces;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services
{
    public class CrcValidator : ICrcValidator
    {
        private readonly ICrcCalculator _crcCalculator;

        public CrcValidator(ICrcCalculator crcCalculator)
        {
            _crcCalculator = crcCalculator;
        }

        #region ICrcValidator Members

        public bool IsValid(Crc expectedCrc, IEnumerable<byte> actualData)
        {
            var calculatedCrc = _crcCalculator.Calculate(actualData.ToArray());
            // The stored bytes must match the calculator's output element by element, in the same
            // order and at the same length.
            return expectedCrc.Value.SequenceEqual(calculatedCrc);
        }

        #endregion
    }
}
