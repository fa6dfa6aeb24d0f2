/*
 * Holds values shared by the Level3 classes: the local address for the device and packet
 * factories, the command types the messenger factory excludes from retries, and the scanner's
 * device names.
 */
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.CommandCodes.Common;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public static class Level3AppData
    {
        public const uint LocalSystemAddress = 1283833;

        public static readonly List<System.Type> CommandTypesExcludedFromRetries = new List<System.Type>
            {
                typeof(SetCodeUploadPacketCommandCode)
            };

        public static readonly List<string> ValidDeviceNames = new List<string>
            {
                @"vid_168d&pid_b003",
                @"vid_168d&pid_0000",
                @"vid_168d&pid_b006"
            };
    }
}
