/*
 * Hands out one Messenger per connection and caches each one in a dictionary keyed by the
 * connection, so later requests for the same connection reuse it. Every messenger shares the
 * factory's CRC calculator, sleep service, clock and list of command code types excluded from
 * retries. Each messenger gets its own PacketTransformer.
 */
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Factories
{
    public class MessengerFactory : IMessengerFactory
    {
        private readonly ICrcCalculator _crcCalculator;
        private readonly ISleepService _sleepService;
        private readonly IDateTimeProvider _dateTimeProvider;
        /// <summary>
        /// Stays an empty list when the constructor receives null. A list supplied by the caller is
        /// kept by reference, so all messengers see the same list object.
        /// </summary>
        private readonly List<System.Type> _commandCodeTypesExcludedFromRetries = new List<System.Type>();
        /// <summary>
        /// Lookup relies on the connection type's Equals and GetHashCode.
        /// </summary>
        private readonly Dictionary<IConnection, IMessenger> _connectionMap = new Dictionary<IConnection, IMessenger>();

        public MessengerFactory(ICrcCalculator crcCalculator, ISleepService sleepService, IDateTimeProvider dateTimeProvider, List<System.Type> commandCodeTypesExcludedFromRetries = null)
        {
            _crcCalculator = crcCalculator;
            _sleepService = sleepService;
            _dateTimeProvider = dateTimeProvider;
            if (commandCodeTypesExcludedFromRetries != null)
            {
                _commandCodeTypesExcludedFromRetries = commandCodeTypesExcludedFromRetries;
            }
        }

        public IMessenger Create(IConnection connection)
        {
            if (_connectionMap.ContainsKey(connection))
            {
                return _connectionMap[connection];
            }

            var messenger = new Services.Messenger(connection, new PacketTransformer(_crcCalculator), _sleepService, _dateTimeProvider, _crcCalculator, _commandCodeTypesExcludedFromRetries);
            _connectionMap.Add(connection, messenger);
            return messenger;
        }
    }
}
