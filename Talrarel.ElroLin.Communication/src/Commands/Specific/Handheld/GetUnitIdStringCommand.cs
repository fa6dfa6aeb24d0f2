/*
 * Requests the unit id as a string through the generic get command, with UnicodeStringTransformer
 * set as the converter.
 */
using System;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Command for fetching the Unit id of a device
    /// </summary>
    internal class GetUnitIdStringCommand : GetCommand<string, UnicodeStringTransformer>
    {
        #region Constructor

        /// <summary>
        /// Takes IPacketFactory rather than the concrete PacketFactory that most of the handheld
        /// commands here require, so any implementation can be passed in.
        /// </summary>
        internal GetUnitIdStringCommand(
            UInt32 destination,
            IMessenger messenger,
            IPacketFactory packetFactory)
            : base(destination, new GetUnitIdStringCommandCode(), messenger, packetFactory)
        {
        }

        #endregion
    }
}
