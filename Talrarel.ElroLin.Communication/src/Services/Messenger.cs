/*
 * Sends a packet over a connection and waits for the matching reply, holding one lock across each
 * write-and-read pair so exchanges from different callers cannot interleave. The packet
 * transformer turns the outgoing packet into bytes, and a packet reader waits up to the timeout
 * for a reply with the same sequence addressed back to the sender, which is then decoded. On any
 * failure the same packet is resent, up to four attempts in total, unless the command code's type
 * is on the exclusion list, in which case the first failure ends the call.
 */
using System;
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.CommandCodes;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Exceptions;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class Messenger : IMessenger, IDisposable
    {
        /// <summary>
        /// Counts attempts including the first, so a packet is resent at most three times.
        /// </summary>
        private const int Tries = 4;
        private readonly IConnection _connection;
        private readonly ICrcCalculator _crcCalculator;
        private readonly List<Type> _commandCodeTypesExcludedFromRetries = new List<Type>();
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly PacketTransformer _packetTransformer;
        private readonly ISleepService _sleepService;
        private object _gate = new object();

        internal Messenger(IConnection connection,
            PacketTransformer packetTransformer,
            ISleepService sleepService,
            IDateTimeProvider dateTimeProvider,
            ICrcCalculator crcCalculator,
            List<Type> commandCodeTypesExcludedFromRetries = null)
        {
            _connection = connection;
            _packetTransformer = packetTransformer;
            _sleepService = sleepService;
            _dateTimeProvider = dateTimeProvider;
            _crcCalculator = crcCalculator;
            if (commandCodeTypesExcludedFromRetries != null)
            {
                _commandCodeTypesExcludedFromRetries = commandCodeTypesExcludedFromRetries;
            }
        }

        public Packet Send(Packet outboundPacket)
        {
            // The 500 millisecond default applies to each attempt separately, not to the whole
            // call.
            return Send(outboundPacket, TimeSpan.FromMilliseconds(500), 1);
        }

        public Packet Send(Packet outboundPacket, TimeSpan timeout)
        {
            return Send(outboundPacket, timeout, 1);
        }

        private Packet Send(Packet outboundPacket, TimeSpan timeout, int attempt)
        {
            try
            {
                Packet response;
                lock (_gate)
                {
                    SendPacket(outboundPacket);
                    // The reply should be addressed to us, so the outbound source becomes the
                    // expected destination.
                    response = ReadPacket(outboundPacket.Source, outboundPacket.Sequence, timeout);
                }
                return response;
            }
            catch (Exception ex)
            {
                // The lock is already released here, so another caller's exchange can run before
                // the retry.
                if (IsLastAttempt(attempt) || IsExcludedFromRetries(outboundPacket.CommandCode))
                {
                    // Only the last attempt's error is kept as the inner exception.
                    throw new CommunicationFailureException("Retries exhausted", ex);
                }
                return Send(outboundPacket, timeout, ++attempt);
            }
        }

        private bool IsExcludedFromRetries(CommandCode commandCode)
        {
            return _commandCodeTypesExcludedFromRetries.Contains(commandCode.GetType());
        }

        private static bool IsLastAttempt(int attempt)
        {
            return attempt == Tries;
        }

        private void SendPacket(Packet outboundPacket)
        {
            var buffer = _packetTransformer.Transform(outboundPacket);
            _connection.Write(buffer, 0, buffer.Length);
        }

        private Packet ReadPacket(uint expectedDestination, byte expectedSequence, TimeSpan timeout)
        {
            var packetReader = new PacketReader(timeout, expectedDestination, expectedSequence, _connection, _sleepService, _dateTimeProvider, _crcCalculator);
            var buffer = packetReader.ReadPacket();
            return _packetTransformer.Transform(buffer);
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}
