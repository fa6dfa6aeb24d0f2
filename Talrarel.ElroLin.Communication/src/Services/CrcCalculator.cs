using System;

namespace Talrarel.ElroLin.Communication.Services
{
    /// <summary>
    /// CRC-16/CCITT (polynomial 0x1021, initial value 0xFFFF, no reflection, no final XOR). The
    /// result comes low byte first: the ElroLin frames carry it reversed (high byte first), the
    /// EXO binary log files as it comes.
    /// </summary>
    public class CrcCalculator : ICrcCalculator
    {
        private const ushort Polynomial = 0x1021;
        private const ushort InitialValue = 0xFFFF;

        /// <summary>
        /// Returns the two CRC bytes of data, low byte first.
        /// </summary>
        public byte[] Calculate(byte[] data)
        {
            ushort crc = InitialValue;
            foreach (var b in data)
            {
                crc ^= (ushort)(b << 8);
                for (var bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ Polynomial) : (ushort)(crc << 1);
                }
            }
            return BitConverter.GetBytes(crc);
        }
    }
}
