/*
 * Sets the time format by sending a ClockType value through SetCommand. ClockTypeTransformer is
 * the transformer type and SetTimeFormatCommandCode is the code.
 */
using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the desired time format.
    /// </summary>
    internal class SetTimeFormatCommand : SetCommand<ClockType, ClockTypeTransformer>
    {
        /// <summary>
        /// The ClockType is forwarded unchanged. Destination, messenger and packetFactory pass to
        /// the base in the same order that every command in this group uses.
        /// </summary>
        internal SetTimeFormatCommand(uint destination, ClockType inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetTimeFormatCommandCode(), inputData, messenger, packetFactory)
        {
        }
    }
}
