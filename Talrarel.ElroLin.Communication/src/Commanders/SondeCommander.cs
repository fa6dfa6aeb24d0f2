/*
 * Drives device-level operations at a given address: operating mode, name, battery and logging
 * space, SD card status, faults, clock and file transfer. Each call wraps its arguments in a
 * command with the shared messenger and packet factory and runs it through
 * CommandExecuter.Execute. Setters catch any exception and report success as a bool. Some getters
 * catch and return a fallback (string.Empty, null, SdCardStatusType.Unknown or
 * CommandConstants.INT_ERROR). GetBatteryLifeRemaining, GetRemainingLoggingSpace and
 * GetFileGetNext let exceptions propagate. GetFileDirectory collects entries one index at a time
 * until a request fails.
 */
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Extensions;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.Commands.Specific.Sonde;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.ElroLin.Communication.Commanders
{
    internal class SondeCommander : ISondeCommander
    {
        private readonly IMessenger _messenger;
        private readonly PacketFactory _packetFactory;
        private readonly CommandExecuter _commander;

        internal SondeCommander(CommandExecuter commander, IMessenger messenger, PacketFactory packetFactory)
        {
            _commander = commander;
            _messenger = messenger;
            _packetFactory = packetFactory;
        }

        public bool SetOperatingMode(uint address, OperatingMode operatingMode)
        {
            try
            {
                _commander.Execute(
                    new SetSondeOperatingModeCommand(
                        address, 
                        operatingMode,
                        _messenger,
                        _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string GetName(uint address)
        {
            try
            {
                // The name is read with GetIDStringCommand, and any failure returns string.Empty.
                return _commander.Execute(
                    new GetIDStringCommand(
                        address, 
                        _messenger,
                        _packetFactory));
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// There is no try block: communication errors propagate to the caller instead of producing
        /// a fallback number. GetRemainingLoggingSpace behaves the same way.
        /// </summary>
        public float GetBatteryLifeRemaining(uint address)
        {
            return _commander.Execute(
                new GetBatteryCapacityRemainingCommand(
                    address,
                    _messenger,
                    _packetFactory));
        }

        public bool SetFileDelete(uint address, string fileName)
        {
            try
            {
                _commander.Execute(
                    new SetFileDeleteCommand(
                        address,
                        fileName,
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
        /// Builds the directory by requesting one entry per call. The loop's only exit is an
        /// exception from Execute, so the list holds every entry fetched before the first failure.
        /// </summary>
        public List<IFileInfo> GetFileDirectory(uint address)
        {
            var files = new List<IFileInfo>();
            // Indexes start at 1, so the first request is for entry 1, not entry 0.
            var fileIndex = 1;
            while (true)
            {
                try
                {
                    files.Add(_commander.Execute(
                        new GetFileDirectoryCommand(
                            address,
                            fileIndex,
                            _messenger,
                            _packetFactory)));
                }
                catch
                {
                    // For example, if indexes 1, 2 and 3 return entries and index 4 throws, the
                    // result has three entries. A failure at index 1 gives an empty list instead
                    // of an error, and any exception type ends the listing the same way.
                    break;
                }
                // The index advances only after a successful Add, so each index is requested once.
                fileIndex++;
            }
            return files;
        }

        public float GetRemainingLoggingSpace(uint address)
        {
            return _commander.Execute(
                new GetLoggingSpaceRemainingCommand(
                    address,
                    _messenger,
                    _packetFactory));
        }

        public SdCardStatusType GetSDCardStatus(uint address)
        {
            try
            {
                return _commander.Execute(
                    new GetSDCardStatusCommand(
                        address, 
                        _messenger,
                        _packetFactory));
            }
            catch
            {
                // Unknown stands in for any failure to read the card status.
                return SdCardStatusType.Unknown;
            }
        }

        public byte[] GetFaults(uint address)
        {
            try
            {
                return _commander.Execute(
                    new GetSondeFaultsCommand(
                        address,
                        _messenger,
                        _packetFactory));
            }
            catch
            {
                // null is the failure value, so callers must check it before reading the fault
                // bytes.
                return null;
            }
        }

        public bool SetFilePutStart(uint address, int fileSize, string fileName)
        {
            try
            {
                // The name and size travel together in one FileDescription. This class does not
                // compare fileSize with the data later sent through SetFilePutNext.
                var fileDescription = new FileDescription
                {
                    Name = fileName,
                    Size = fileSize,
                };
                _commander.Execute(
                    new SetFilePutStartCommand(
                        address, 
                        fileDescription,
                        _messenger,
                        _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SetFilePutNext(uint address, byte[] data)
        {
            try
            {
                // Each chunk is sent as its own command; this class keeps no position or byte
                // count between SetFilePutNext calls.
                _commander.Execute(
                    new SetFilePutNextCommand(
                        address,
                        data,
                        _messenger,
                        _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public int GetFileGetStart(uint address, string fileName)
        {
            try
            {
                return _commander.Execute(
                    new GetFileGetStartCommand(
                        address, 
                        fileName,
                        _messenger,
                        _packetFactory));
            }
            catch
            {
                // Failure returns CommandConstants.INT_ERROR, so callers compare the result with
                // that constant before using it.
                return CommandConstants.INT_ERROR;
            }
        }

        /// <summary>
        /// fileIndex is passed through unchanged and errors propagate. No transfer state is tracked
        /// here between GetFileGetStart and GetFileGetNext.
        /// </summary>
        public byte[] GetFileGetNext(uint address, int fileIndex)
        {
            return _commander.Execute(
                new GetFileGetNextCommand(
                    address,
                    fileIndex,
                    _messenger,
                    _packetFactory));
        }

        public bool SetDateTime(uint address, System.DateTime newDateTime)
        {
            try
            {
                // newDateTime is sent as given; this method does no time-zone or Kind conversion.
                _commander.Execute(
                    new SetDateTimeCommand(
                        address,
                        newDateTime,
                        _messenger,
                        _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
