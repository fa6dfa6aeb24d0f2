/*
 * Sends latitude, depth offset, altitude and DucerMounting settings to the device at a given
 * address and reads them back. Each method builds one command from the address, its argument, the
 * shared messenger and the packet factory, and hands it to CommandExecuter.Execute. The four
 * setters turn any exception into false and return true otherwise. The four getters have no try
 * block, so an exception from Execute reaches the caller and there is no fallback value.
 */
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.Commands.Specific.Pressure;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commanders
{
    internal class PressureCommander : IPressureCommander
    {
        private readonly IMessenger _messenger;
        private readonly PacketFactory _packetFactory;
        private readonly CommandExecuter _commander;

        /// <summary>
        /// Stores the executer and the two dependencies shared by every command. Nothing is
        /// validated and the device is not contacted here.
        /// </summary>
        internal PressureCommander(CommandExecuter commander, IMessenger messenger, PacketFactory packetFactory)
        {
            _commander = commander;
            _messenger = messenger;
            _packetFactory = packetFactory;
        }

        /// <summary>
        /// No range check is made here; latitudeDegrees goes into the command unchanged, like the
        /// float arguments of the other setters.
        /// </summary>
        public bool SetLatitude(uint address, float latitudeDegrees)
        {
            try
            {
                _commander.Execute(new SetLatitudeCommand(address, latitudeDegrees,
                    _messenger,
                    _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SetDepthOffset(uint address, float offsetMeters)
        {
            try
            {
                _commander.Execute(new SetDepthOffsetCommand(address, offsetMeters,
                    _messenger,
                    _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SetAltitude(uint address, float altitudeMeters)
        {
            try
            {
                _commander.Execute(new SetAltitudeCommand(address, altitudeMeters,
                    _messenger,
                    _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SetDucerMounting(uint address, DucerMounting mounting)
        {
            try
            {
                _commander.Execute(new SetDucerMountingCommand(address, mounting,
                    _messenger,
                    _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the setters, this getter and the three after it let exceptions from Execute
        /// propagate, so callers must handle communication failures themselves.
        /// </summary>
        public float GetAltitude(uint address)
        {
            return _commander.Execute(new GetAltitudeCommand(address,
                _messenger,
                _packetFactory));
        }

        public float GetDepthOffset(uint address)
        {
            return _commander.Execute(new GetDepthOffsetCommand(address,
                _messenger,
                _packetFactory));
        }

        public DucerMounting GetDucerMounting(uint address)
        {
            return _commander.Execute(new GetDucerMountingCommand(address,
                _messenger,
                _packetFactory));
        }

        public float GetLatitude(uint address)
        {
            return _commander.Execute(new GetLatitudeCommand(address,
                _messenger,
                _packetFactory));
        }
    }
}
