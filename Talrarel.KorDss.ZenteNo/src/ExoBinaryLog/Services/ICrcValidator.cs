/*
 * Contract that reports whether a byte sequence matches an expected Crc value.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services.Interfaces
{
    public interface ICrcValidator
    {
        bool IsValid(Crc expectedCrc, IEnumerable<byte> actualData);
    }
}
