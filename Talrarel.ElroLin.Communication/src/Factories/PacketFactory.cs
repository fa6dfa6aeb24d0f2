/*
 * Builds outgoing packets that carry the fixed source address given at construction and a new
 * sequence number from the shared generator on each Create call, so every packet created uses up
 * one number whether or not it is sent.
 */
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Factories
{
    public class PacketFactory : IPacketFactory
    {
        private readonly ISequenceGenerator _sequenceGenerator;
        private readonly uint _source;

        public PacketFactory(uint source, ISequenceGenerator sequenceGenerator)
        {
            _source = source;
            _sequenceGenerator = sequenceGenerator;
        }

        public Packet Create(uint destination, CommandCode commandCode, byte[] data = null)
        {
            return new Packet(destination, _source, commandCode, data, NextSequence());
        }

        private byte NextSequence()
        {
            return _sequenceGenerator.GetNext();
        }
    }
}
