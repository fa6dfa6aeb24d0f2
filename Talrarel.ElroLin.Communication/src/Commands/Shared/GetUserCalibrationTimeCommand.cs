/*
 * Declares a get command that reads the user calibration time of one device or measurement as a
 * DateTime, decoded by EpochDateTimeTransformer. SetDateTimeCommand names the same transformer
 * type, so both commands share one time representation.
 */
using System;
using Talrarel.ElroLin.Communication.CommandCodes.Shared;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Shared
{
    internal class GetUserCalibrationTimeCommand : GetCommand<DateTime, EpochDateTimeTransformer>
    {
        internal GetUserCalibrationTimeCommand(uint destination, ushort deviceOrMeasurement, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new GetUserCalibrationTimeCommandCode(deviceOrMeasurement), messenger, packetFactory)
        {
        }
    }
}
