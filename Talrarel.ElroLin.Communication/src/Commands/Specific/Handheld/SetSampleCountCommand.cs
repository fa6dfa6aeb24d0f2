using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    /// <summary>
    /// Sets the maximum sample count to auto-log when
    /// logging multiple samples and a maximum sample limit is
    /// desired.
    /// </summary>
    internal class SetSampleCountCommand : SetByteCommand
    {
        /// <summary>
        /// Built on SetByteCommand, not SetBytesCommand, so the count goes as one byte. That limits
        /// it to 0–255; zero is passed through unchecked.
        /// </summary>
        internal SetSampleCountCommand(uint destination, byte input, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetAutoStableSampleCountCommandCode(), input, messenger, packetFactory)
        {
        }
    }
}
