using System;
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Communication.Services {
    public interface IMessenger : IDisposable {
        /// <summary>
        /// Sends a packet and returns the reply packet.
        /// </summary>
        Packet Send(Packet outboundPacket);

        /// <summary>
        /// Gets a packet via send.
        /// </summary>
        /// <param name="outboundPacket">What to send.</param>
        /// <param name="timeout">Some commands could take a long time to return (uploading a firmware file, getting set EC calibration info, etc), allow for a timeout to be set.</param>
        Packet Send(Packet outboundPacket, TimeSpan timeout);
    }
}
