/*
 * Declares a set command that writes a DateTime to a destination through EpochDateTimeTransformer.
 * It uses the same transformer type that GetUserCalibrationTimeCommand uses for reading times.
 */
using System;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Sonde;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Sonde
{
    internal class SetDateTimeCommand : SetCommand<DateTime, EpochDateTimeTransformer>
    {
        internal SetDateTimeCommand(uint destination, DateTime inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetDateTimeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
