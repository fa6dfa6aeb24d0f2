using System;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching how the time is displayed by the device, either 
    /// 12 or 24 hour format.
    /// </summary>
    internal class GetTimeFormatCommand : GetCommand<ClockType, ClockTypeTransformer>
    {
        #region Constructor

        /// <summary>
        /// The result is a ClockType decoded by ClockTypeTransformer. Per the summary it reports 12
        /// or 24 hour display, so any new enum member must also be handled by that transformer.
        /// </summary>
        internal GetTimeFormatCommand(
            UInt32 destination,
            IMessenger messenger,
            PacketFactory packetFactory)
            : base(destination, new GetTimeFormatCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
