using System;
using System.Linq;
using HandheldStandIn;
using KorDss.TestSupport;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.CommandCodes.Common;
using Talrarel.ElroLin.Communication.Commands.Common;
using Talrarel.ElroLin.Communication.Exceptions;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Xunit;

namespace Talrarel.ElroLin.Communication.Tests
{
    public class FrameTests
    {
        private static IMessenger MessengerOn(LineConnection line)
        {
            // The messenger is given LineConnection.Crc, so it checks frames with the same
            // calculator that built the scripted replies.
            return new MessengerFactory(LineConnection.Crc, new SleepService(), new DateTimeProvider()).Create(line);
        }

        [Fact]
        public void Send_PassesOverRepliesWithABadCrcOrAnotherSequence_AndKeepsTheDirtyStatus()
        {
            var line = new LineConnection(request =>
            {
                var badCrc = request.Reply(0x0100, ElroLinFrame.Ack, new byte[] { 0xBA, 0xD0 }).ToBytes(LineConnection.Crc);
                // Flipping every bit of the last byte breaks the CRC, so the messenger has to
                // discard this frame.
                badCrc[badCrc.Length - 1] ^= 0xFF;
                var stale = request.Reply(0x0100, ElroLinFrame.Ack, new byte[] { 0x01, 0xD0 });
                // Moving the sequence number off the request's makes this reply belong to another
                // exchange, so it has to be skipped as well.
                stale.Sequence++;
                var answer = request.Reply(0x0100, ElroLinFrame.Ack, new byte[] { 0x60, 0x0D });
                // Status 1 on the accepted frame has to surface as CommandCode.StatusCode.Dirty.
                answer.Status = 1;
                return new[] { badCrc, stale.ToBytes(LineConnection.Crc), answer.ToBytes(LineConnection.Crc) };
            });
            var packetFactory = new PacketFactory(StandInRig.ClientAddress, new SequenceGenerator());

            // All three replies are queued as soon as the request is written. The 500 ms timeout
            // bounds the whole read, including the two rejected frames.
            var reply = DeviceJob.Within(() => MessengerOn(line).Send(packetFactory.Create(0x0100, new GetStatusRequestCommandCode()), TimeSpan.FromMilliseconds(500)));

            Assert.Equal(new byte[] { 0x60, 0x0D }, reply.Data);
            Assert.Equal(CommandCode.StatusCode.Dirty, reply.CommandCode.Status);
        }

        [Fact]
        public void Execute_RaisesNakExceptionForARefusal()
        {
            var line = new LineConnection(request => new[] { request.Reply(0x0100, ElroLinFrame.Nak, new byte[] { 5 }).ToBytes(LineConnection.Crc) });
            var command = new GetStatusRequestCommand(0x0100, MessengerOn(line), new PacketFactory(StandInRig.ClientAddress, new SequenceGenerator()));

            var nak = Assert.Throws<NakException>(() => DeviceJob.Within(command.Execute));

            // The NAK's single data byte, 5, appears as the type in the exception message.
            Assert.StartsWith("Nak Type '5'", nak.Message);
        }

        [Fact]
        public void GetStatus_DecodesTheLowestStatusBitTheDeviceSet()
        {
            using (var rig = new StandInRig())
            {
                var handheld = rig.Connect();
                // Two bits are set at once. Fault is expected, so Fault must sit on a lower bit
                // than NeedNewAppCode.
                rig.Ct.StatusByte = (1 << (int)StatusCode.Fault) | (1 << (int)StatusCode.NeedNewAppCode);

                Assert.Equal(StatusCode.Fault, DeviceJob.Within(() => handheld.GetStatus(0x0301)));
            }
        }
    }
}
