/*
 * Sends a DateTime through the generic set command, converted by EpochDateTimeTransformer.
 */
using System;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Binds the generic set command to DateTime and the epoch-based converter.
    /// </summary>
    internal class SetDateTimeCommand : SetCommand<DateTime, EpochDateTimeTransformer>
    {
        /// <summary>
        /// Stores the DateTime as given; this constructor does no Kind or time-zone conversion.
        /// </summary>
        internal SetDateTimeCommand(
            UInt32 destination,
            DateTime inputData,
            IMessenger messenger,
            PacketFactory packetFactory
            )
            : base(destination, new SetDateTimeCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
