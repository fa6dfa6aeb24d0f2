using System.Reactive.Linq;
using Talrarel.ElroLin.Communication.CommandCodes.Specific.Handheld;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.Communication.Factories;

namespace Talrarel.ElroLin.Communication.Commands.Specific.Handheld
{
    ///<summary>
    /// Sets the number of minutes of inactivity that should pass before
    /// the Handheld automatically shuts off.
    /// </summary>
    internal class SetAutoShutoffCommand : SetBytesCommand
    {
        /// <summary>
        /// The class name differs from the file name. The minutes value is one byte, wrapped in a
        /// one-element array, so it is limited to 0–255 minutes and zero is not rejected here.
        /// </summary>
        internal SetAutoShutoffCommand(uint destination, byte inputData, IMessenger messenger, PacketFactory packetFactory)
            : base(destination, new SetAutoShutoffCommandCode(), new byte[]{ inputData }, messenger, packetFactory)
        {
        }
    }
}
