/*
 * Holds one serial device descriptor and hands out a connection for it. A connection is created
 * through SerialConnectionFactory on first use, and again whenever the cached one reports it is no
 * longer connected.
 */
using Talrarel.ElroLin.Communication.DataStructures;

namespace Talrarel.ElroLin.Serial
{
    internal class AttachedSerialDevice : IAttachedDevice
    {
        #region Fields
        private AttachedSerialDeviceDescriptor _descriptor;
        private SerialConnection _currentConnection;
        private readonly SerialConnectionFactory _serialConnectionFactory; 
        #endregion Fields

        #region Constructors
        public AttachedSerialDevice(AttachedSerialDeviceDescriptor descriptor, SerialConnectionFactory serialConnectionFactory)
        {
            _descriptor = descriptor;
            _serialConnectionFactory = serialConnectionFactory;
        } 
        #endregion Constructors

        #region Methods
        public IConnection GetConnection()
        {
            // A live connection is reused, so repeated calls return the same instance until
            // IsConnected turns false.
            if (_currentConnection == null || !_currentConnection.IsConnected)
                _currentConnection = _serialConnectionFactory.Create(_descriptor);

            return _currentConnection;
        } 
        #endregion Methods
    }
}
