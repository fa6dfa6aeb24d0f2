/*
 * Converts nine-character serial numbers into 32-bit addresses, and converts membrane serial
 * numbers to and from an eight-digit hex form. SerialNumToAddress packs the serial into bit
 * fields: the last six characters as a decimal number in the low bits, and the letter at index 2
 * as a count in the top four bits. The first two characters go in either as two separate digits
 * or, for membranes, as one number from 00 to 15. SerialNumToMembraneHexString uses the membrane
 * form and prints its bytes, and MembraneHexStringToSerialNum reads such hex digits back into a
 * serial.
 */
using System;
using System.Linq;

namespace Talrarel.Common.Utilities
{
    public static class UnitConversion
    {
        #region Membrane Serial Num

        public static string SerialNumToMembraneHexString(string serialNum)
        {
            // Membrane mode is forced here; e.g. "12A345678" gives 0x10C5464E, printed as
            // "10-C5-46-4E". Invalid input gives 0xFFFFFFFF and so "FF-FF-FF-FF".
            byte[] bytes = BitConverter.GetBytes(SerialNumToAddress(serialNum, true));

            // BitConverter uses the machine's byte order; on a little-endian machine this reversal
            // puts the most significant byte first, matching the hex digits of the number.
            Array.Reverse(bytes);
            return BitConverter.ToString(bytes);
        }

        public static uint SerialNumToAddress(string serialNumber, bool convertMembraneHexString)
        {
            // Upper-casing lets a lower-case letter at index 2 match the cases below; null stays
            // null and is caught by the length check.
            serialNumber = serialNumber == null ? null : serialNumber.ToUpper();

            // 0xFFFFFFFF is the result for null, empty, or any length other than nine.
            long intAdd = 4294967295;

            if (!string.IsNullOrEmpty(serialNumber) && serialNumber.Length == 9)
            {
                // Indexes 3 to 8 are read as six decimal digits by subtracting '0' (48), e.g.
                // "345678" gives 345678. The most this can be is 999999, which fits below bit 20.
                // Characters are not checked, so a non-digit here adds its offset from '0' instead
                // of being rejected.
                intAdd = (serialNumber[3] - 48) * 100000 + (serialNumber[4] - 48) * 10000 + (serialNumber[5] - 48) * 1000 + (serialNumber[6] - 48) * 100 + (serialNumber[7] - 48) * 10 + (serialNumber[8] - 48);

                switch (serialNumber[2])
                {
                    case 'A':
                        intAdd += 268435456; //0x1000_0000
                        break;
                    case 'B':
                        intAdd += 536870912; //0x2000_0000
                        break;
                    case 'C':
                        intAdd += 805306368; //0x3000_0000
                        break;
                    case 'D':
                        intAdd += 1073741824; //0x4000_0000
                        break;
                    case 'E':
                        intAdd += 1342177280; //0x5000_0000
                        break;
                    case 'F':
                        intAdd += 1610612736; //0x6000_0000
                        break;
                    case 'G':
                        intAdd += 1879048192; //0x7000_0000
                        break;
                    case 'H':
                        intAdd += 2147483648; //0x8000_0000
                        break;
                    case 'J':
                        intAdd += 2415919104; //0x9000_0000
                        break;
                    case 'K':
                        intAdd += 2684354560; //0xA000_0000
                        break;
                    case 'L':
                        intAdd += 2952790016; //0xB000_0000
                        break;
                    case 'M':
                        intAdd += 3221225472; //0xC000_0000

                        break;
                    default:
                        break;
                }

                // In ordinary mode, index 1 and index 0 are single digits shifted into bits 20-23
                // and 24-27, and a non-digit in either slot returns 0xFFFFFFFF. E.g. "12A345678"
                // gives 0x10000000 + 0x01000000 + 0x00200000 + 345678 = 287655502 (0x1125464E).
                if (!convertMembraneHexString)
                {
                    switch (serialNumber[1])
                    {
                        case '0':
                            intAdd += 0; //0x0000
                            break;
                        case '1':
                            intAdd += 1048576; //0x0010_0000
                            break;
                        case '2':
                            intAdd += 2097152; //0x0020_0000
                            break;
                        case '3':
                            intAdd += 3145728; //0x0030_0000
                            break;
                        case '4':
                            intAdd += 4194304; //0x0040_0000
                            break;
                        case '5':
                            intAdd += 5242880;
                            break;
                        case '6':
                            intAdd += 6291456; //0x0060_0000
                            break;
                        case '7':
                            intAdd += 7340032; //0x0070_0000
                            break;
                        case '8':
                            intAdd += 8388608;
                            break;
                        case '9':
                            intAdd += 9437184;//0x0090_0000
                            break;
                        default:
                            return 0xFFFFFFFF;
                    }

                    switch (serialNumber[0])
                    {
                        case '0':
                            intAdd += 0; //0
                            break;
                        case '1':
                            intAdd += 16777216; //0x0100_0000
                            break;
                        case '2':
                            intAdd += 33554432; //0x0200_0000
                            break;
                        case '3':
                            intAdd += 50331648; //0x0300_0000
                            break;
                        case '4':
                            intAdd += 67108864; //0x0400_0000
                            break;
                        case '5':
                            intAdd += 83886080; //0x0500_0000
                            break;
                        case '6':
                            intAdd += 100663296; //0x0600_0000
                            break;
                        case '7':
                            intAdd += 117440512; //0x0700_0000
                            break;
                        case '8':
                            intAdd += 134217728; //0x0800_0000  134,217,728
                            break;
                        case '9':
                            intAdd += 150994944; //0x0900_0000  150,994,944  
                            break;
                        default:
                            return 0xFFFFFFFF;
                    }
                }
                else
                {
                    // In membrane mode, the first two characters form one decimal number from 00
                    // to 15 placed in bits 20-23, leaving bits 24-27 zero. Anything else, such as
                    // "16" or "1A", returns 0xFFFFFFFF. E.g. "12" adds 12 * 0x100000 = 0xC00000.
                    switch (serialNumber.Substring(0, 2))
                    {
                        case "00":
                            intAdd += 0; //0
                            break;
                        case "01":
                            intAdd += 1048576; //0x100000
                            break;
                        case "02":
                            intAdd += 2097152; //0x200000
                            break;
                        case "03":
                            intAdd += 3145728; //0x300000
                            break;
                        case "04":
                            intAdd += 4194304; //0x400000
                            break;
                        case "05":
                            intAdd += 5242880; //0x500000
                            break;
                        case "06":
                            intAdd += 6291456; //0x600000
                            break;
                        case "07":
                            intAdd += 7340032; //0x700000
                            break;
                        case "08":
                            intAdd += 8388608; //0x800000
                            break;
                        case "09":
                            intAdd += 9437184; //0x900000
                            break;
                        case "10":
                            intAdd += 10485760; //0xA00000
                            break;
                        case "11":
                            intAdd += 11534336; //0xB00000
                            break;
                        case "12":
                            intAdd += 12582912; //0xC00000
                            break;
                        case "13":
                            intAdd += 13631488; //0xD00000
                            break;
                        case "14":
                            intAdd += 14680064; //0xE00000
                            break;
                        case "15":
                            intAdd += 15728640; //0xF00000
                            break;
                        default:
                            return 0xFFFFFFFF;
                    }
                }
            }

            // For digit input the largest sum is 0xC99F423F in ordinary mode, so the long fits the
            // uint cast.
            return (uint)intAdd;
        }

        /// <summary>
        /// Expects the eight hex digits without dashes; e.g. "10C5464E" gives "12A345678",
        /// reversing SerialNumToAddress in membrane mode.
        /// </summary>
        public static string MembraneHexStringToSerialNum(string hexMembraneSerial)
        {
            try
            {
                char month = ' ';
                // Swaps the first two characters so the month count, stored in the top nibble,
                // becomes the low digit; in membrane mode the second nibble is zero, so "10..."
                // gives "01".
                string monthCode = hexMembraneSerial.Substring(1, 1) + hexMembraneSerial.Substring(0, 1);

                // All-digit codes are parsed as decimal and others as hex, e.g. "01" gives 1 ('A')
                // and "0C" gives 12 ('M'). A result outside 0 to 12 matches no case and leaves
                // month as a space.
                switch (monthCode.All(char.IsDigit) ? int.Parse(monthCode) : Convert.ToInt32(monthCode, 16))
                {
                    // SerialNumToAddress adds nothing for a letter outside A to M, so a serial
                    // with 'N' or any such letter comes back here with 'N'.
                    case 0:
                        month = 'N';
                        break;
                    case 1:
                        month = 'A';
                        break;
                    case 2:
                        month = 'B';
                        break;
                    case 3:
                        month = 'C';
                        break;
                    case 4:
                        month = 'D';
                        break;
                    case 5:
                        month = 'E';
                        break;
                    case 6:
                        month = 'F';
                        break;
                    case 7:
                        month = 'G';
                        break;
                    case 8:
                        month = 'H';
                        break;
                    case 9:
                        month = 'J';
                        break;
                    case 10:
                        month = 'K';
                        break;
                    case 11:
                        month = 'L';
                        break;
                    case 12:
                        month = 'M';
                        break;
                }

                // The prefix is a single hex digit, so it is at most 15. The five-digit part is
                // parsed as hex and printed as six decimal digits, so values above 999999 print
                // more than six digits.
                return String.Format("{0:00}",
                                        Convert.ToInt32(hexMembraneSerial.Substring(2, 1), 16))
                                        + month
                                        + String.Format("{0:000000}",
                                        Convert.ToInt32(hexMembraneSerial.Substring(3, 5), 16));
            }
            catch
            {
                // Any failure, such as null, a string shorter than eight characters or a non-hex
                // digit, yields an empty string rather than an exception.
                return string.Empty;
            }
        }

        #endregion
    }
}
