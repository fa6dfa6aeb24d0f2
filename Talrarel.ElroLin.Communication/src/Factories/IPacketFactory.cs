using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Factories {
    /// <summary>
    /// Creates packets used to send to hand held devices
    /// </summary>
    public interface IPacketFactory {
        /// <summary>
        /// Data defaults to null when the command carries no payload.
        /// </summary>
        Packet Create(uint destination, CommandCode commandCode, byte[] data = null);
    }
}
