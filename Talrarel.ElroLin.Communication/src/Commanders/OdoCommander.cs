/*
 * Forwards configuration reads and writes for a device at a given address. Each public method
 * wraps its arguments in a specific command object, together with the shared messenger and packet
 * factory, and runs it through CommandExecuter.Execute, which returns the command's result.
 * Setters return true when Execute completes and false when it throws any exception. Getters also
 * catch any exception and fall back to null for the replacement date and to string.Empty for the
 * string values. Nothing is kept between calls except the three injected dependencies.
 */
using System;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.Commands.Specific.Odo;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Extensions;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commanders
{
    internal class OdoCommander : IOdoCommander
    {
        /// <summary>
        /// The messenger and packet factory are handed to every command this class builds, and the
        /// executer runs those commands. All three come from the constructor, which stores them
        /// without checks.
        /// </summary>
        private readonly IMessenger _messenger;
        private readonly PacketFactory _packetFactory;
        private readonly CommandExecuter _commander;

        internal OdoCommander(CommandExecuter commander, IMessenger messenger, PacketFactory packetFactory)
        {
            _commander = commander;
            _messenger = messenger;
            _packetFactory = packetFactory;
        }

        public bool SetFactoryTo(uint address, string k1)
        {
            try
            {
                _commander.Execute(new SetFactoryToCommand(address, k1, _messenger, _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SetRawCoefficients(uint address, string kFixed, string k2, string k3, string k4)
        {
            try
            {
                // The four coefficient strings are bundled into one RawCoefficients value so that
                // a single command carries them all. Because it is built inside the try, an
                // exception while building it also gives false.
                var coefficients = new RawCoefficients
                {
                    KFixed = kFixed,
                    K2 = k2,
                    K3 = k3,
                    K4 = k4,
                };
                _commander.Execute(new SetRawCoefficientsCommand(address, coefficients, _messenger, _packetFactory));
                return true;
            }
            catch
            {
                
                return false;
            }
        }

        public bool SetLastMembraneReplacementDate(uint address, DateTime data)
        {
            try
            {
                _commander.Execute(new SetUserLastMembraneReplacementTimeCommand(address, data,
                    _messenger,
                    _packetFactory));
                return true;
            }
            catch
            {

                return false;
            }
        }

        public bool SetMembraneSerialNumber(uint address, string serialNo)
        {
            try
            {
                _commander.Execute(new SetMembraneSerialNumberCommand(address, serialNo,
                    _messenger,
                    _packetFactory));
                return true;
            }
            catch
            {

                return false;
            }
        }

        public DateTime? GetLastMembraneReplacementDate(uint address)
        {
            try
            {
                var lastMembraneReplacement = _commander.Execute(new GetUserLastMembraneReplacementTimeCommand(address,
                    _messenger,
                    _packetFactory));
                // The device's answer is compared with DateTimeConsts.DefaultTime converted to
                // local time. An exact match is mapped to null, so callers see the same null as
                // for a failed read; any other value is returned unchanged.
                return lastMembraneReplacement == DateTimeConsts.DefaultTime.ToLocalTime() ? (DateTime?) null : lastMembraneReplacement;
            }
            catch
            {

                return null;
            }
        }

        public string GetRawCoefficients(uint address)
        {
            try
            {
                return _commander.Execute(new GetRawCoefficientsCommand(address,
                    _messenger,
                    _packetFactory));
            }
            catch
            {
                // The fallback is string.Empty for any exception; the same holds for the two
                // string getters below.
                return string.Empty;
            }
        }

        public string GetFactoryTo(uint address)
        {
            try
            {
                return _commander.Execute(new GetFactoryToCommand(address,
                    _messenger,
                    _packetFactory));
            }
            catch
            {
                return string.Empty;
            }
        }

        public string GetMembraneSerialNumber(uint address)
        {
            try
            {
                return _commander.Execute(new GetMembraneSerialNumberCommand(address,
                    _messenger,
                    _packetFactory));
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
