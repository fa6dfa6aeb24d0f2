/*
 * Turns each device request into a command object built from the target address plus the shared
 * messenger and packet factory, runs it through the CommandExecuter, and converts any exception
 * into a fallback value such as false, null, an empty list, a zeroed description or an error code.
 * Only GetStatusRequestThrows lets failures escape. The one piece of shared state is the data-list
 * sequence number: GetDataListParametersExtended and RefreshDataListSequenceNumber store it, and
 * GetListDataExtended checks incoming readings against it. Fetching the extended parameter list
 * first therefore spares the extra round trip that a mismatch triggers.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.Common.Utilities;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.Commands.Common;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Commanders
{
    internal class CommonCommander : ICommonCommander
    {
        /// <summary>
        /// Sequence tag of the last extended parameter list read. It starts at 0, so before any
        /// read only readings tagged 0 are accepted without a refresh.
        /// </summary>
        private byte _dataListSequenceNumber;

        #region Private Fields

        private readonly IMessenger _messenger;
        private readonly IPacketFactory _packetFactory;
        private readonly CommandExecuter _commander;

        #endregion

        #region Constructor

        /// <summary>
        /// The messenger and packet factory are not used here directly; they are handed to every
        /// command this class creates.
        /// </summary>
        internal CommonCommander(CommandExecuter commander, IMessenger messenger, IPacketFactory packetFactory)
        {
            _commander = commander;
            _messenger = messenger;
            _packetFactory = packetFactory;
        }

        #endregion

        #region ICommonCommander Implementation

        /// <summary>
        /// Returns true only when the command completes without throwing; any exception, whatever
        /// its cause, yields false.
        /// </summary>
        public bool SetAveragingMode(uint address, AveragingMode averagingMode)
        {
            try
            {
                _commander.Execute(new SetAveragingModeCommand(address, averagingMode, _messenger, _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public DeviceDescription GetAllDeviceInfo(uint address)
        {
            try
            {
                return _commander.Execute(new GetAllDeviceInfoCommand(address, _messenger, _packetFactory));
            }
            catch
            {
                // Fallback on any failure is a description with zero codes and versions and
                // one-byte arrays, so callers get a non-null object and must inspect its contents
                // to detect failure.
                return new DeviceDescription(0, new ProductCode(0, 0, 0), 0, new CodeVersion(0, 0, 0), new HardwareVersion(0, 0), new byte[1], new byte[1]);
            }
        }

        /// <summary>
        /// Sends a GetStatusRequestCommand to the probe.
        /// </summary>
        /// <param name="address">The address of the probe to send the command.</param>
        /// <returns>The status code of the probe.</returns>
        public StatusCode GetStatusRequest(uint address)
        {
            try
            {
                // Any exception from the throwing variant is reported as StatusCode.UnknownError.
                return GetStatusRequestThrows(address);
            }
            catch
            {
                return StatusCode.UnknownError;
            }
        }

        /// <summary>
        /// Sends the same request without a catch, for callers that need to tell a failed exchange
        /// from a status the probe actually returned.
        /// </summary>
        public StatusCode GetStatusRequestThrows(uint address)
        {
            return _commander.Execute(new GetStatusRequestCommand(address, _messenger, _packetFactory));
        }

        /// <summary>
        /// Sends one block of upload data; false means this block's command threw.
        /// </summary>
        public bool SetCodeUploadPacket(uint address, byte[] data)
        {
            try
            {
                _commander.Execute(new SetCodeUploadPacketCommand(address, data, _messenger, _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool InitiateCodeUpload(uint address, InitiateCodeUploadData data)
        {
            try
            {
                _commander.Execute(new SetInitiateCodeUploadCommand(address, data, _messenger, _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public int GetMaxDataSize(uint address)
        {
            try
            {
                return _commander.Execute(new GetMaxDataSizeCommand(address, _messenger, _packetFactory));
            }
            catch
            {
                // INT_ERROR marks failure, so callers must compare against it before using the
                // result as a size.
                return CommandConstants.INT_ERROR;
            }
        }

        public bool SetCodeUploadConfigurationExtended(uint address, byte[] data)
        {
            try
            {
                _commander.Execute(new SetCodeUploadConfigurationExtendedCommand(address, data, _messenger, _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SetCodeUpdateUpperAddress(uint address, byte[] data)
        {
            try
            {
                _commander.Execute(new SetCodeUpdateUpperAddressCommand(address, data, _messenger, _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SetCodeUploadConfiguration(uint address, byte[] data)
        {
            try
            {
                _commander.Execute(new SetCodeUploadConfigurationCommand(address, data, _messenger, _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public List<DeviceParamData> GetDataListParametersExtended(uint address)
        {
            try
            {
                var paramList = _commander.Execute(new GetDataListParametersExtendedCommand(address, _messenger, _packetFactory));

                // The sequence is stored before the parameters are projected, and it is left
                // unchanged when the command throws.
                _dataListSequenceNumber = paramList.Sequence;

                // Keeps only the port and parameter id of each entry, mapping ParameterId to
                // ParamCode.
                return paramList.Parameters.Select(x => new DeviceParamData { PortId = x.PortId, ParamCode = x.ParameterId }).ToList();
            }
            catch
            {
                // On failure, a device that TypeOfDevice.IsProODOSensor recognizes by address
                // still gets a fixed list of four parameters, all on port 0; every other device
                // gets an empty list.
                if (TypeOfDevice.IsProODOSensor(address))
                {
                    return new List<DeviceParamData>()
                    {
                        new DeviceParamData { PortId = 0x00, ParamCode = ParamCode.DO_Concentration },
                        new DeviceParamData { PortId = 0x00, ParamCode = ParamCode.DO_Saturation },
                        new DeviceParamData { PortId = 0x00, ParamCode = ParamCode.Temperature },
                        new DeviceParamData { PortId = 0x00, ParamCode = ParamCode.DO_Percent }
                    };
                }
                return new List<DeviceParamData>();
            }
        }

        public List<DeviceParamData> GetDataListParameters(uint address)
        {
            try
            {
                var paramList = _commander.Execute(new GetDataListParametersCommand(address, _messenger, _packetFactory));
                return paramList.Select(x => new DeviceParamData { PortId = x.PortId, ParamCode = x.ParameterId }).ToList();
            }
            catch
            {
                // This variant picks the same four-parameter fallback by a fixed address check
                // rather than the device-type helper.
                if (address == 0x53)
                {
                    return new List<DeviceParamData>()
                    {
                        new DeviceParamData { PortId = 0x00, ParamCode = ParamCode.DO_Concentration },
                        new DeviceParamData { PortId = 0x00, ParamCode = ParamCode.DO_Saturation },
                        new DeviceParamData { PortId = 0x00, ParamCode = ParamCode.Temperature },
                        new DeviceParamData { PortId = 0x00, ParamCode = ParamCode.DO_Percent }
                    };
                }
                return new List<DeviceParamData>();
            }
        }

        public float[] GetListDataExtended(uint address)
        {
            try
            {
                var list = _commander.Execute(new GetListDataExtendedCommand(address, _messenger, _packetFactory));
                // Readings are returned directly only when their sequence matches the stored one.
                if (IsDataListSequenceNumberCurrent(list.Sequence))
                {
                    return list.Values;
                }
                else
                {
                    // On a mismatch the parameter list is re-read to update the stored sequence,
                    // and then the same readings are checked again. For example, with 3 stored and
                    // readings tagged 5, a refresh that returns 5 lets the values through, but one
                    // that returns 6 yields null. The readings themselves are not requested again.
                    RefreshDataListSequenceNumber(address);
                    return IsDataListSequenceNumberCurrent(list.Sequence)
                        ? list.Values
                        : null;
                }
            }
            catch
            {
                // Also catches a throw from the refresh step, so any failure yields null rather
                // than an exception.
                return null;
            }
        }

        /// <summary>
        /// Costs one extra exchange with the device, and its exceptions propagate to the caller.
        /// </summary>
        private void RefreshDataListSequenceNumber(uint address)
        {
            var list = _commander.Execute(new GetDataListParametersExtendedCommand(address, _messenger, _packetFactory));
            _dataListSequenceNumber = list.Sequence;
        }

        private bool IsDataListSequenceNumberCurrent(int commandSequenceNumber)
        {
            return commandSequenceNumber == _dataListSequenceNumber;
        }

        public float[] GetListData(uint address)
        {
            try
            {
                // Unlike the extended variant, this makes no sequence check; failure yields null.
                return _commander.Execute(new GetListDataCommand(address, _messenger, _packetFactory));
            }
            catch
            {
                return null;
            }
        }

        public bool AreExtendedCommandsSupported(uint address)
        {
            try
            {
                // Probes for support by issuing an extended list-data request and discarding its
                // result. Any exception, whatever its cause, counts as unsupported.
                _commander.Execute(new GetListDataExtendedCommand(address, _messenger, _packetFactory));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public RouteTable GetRouteTableEntry(uint address, ushort entryNumber)
        {
            try
            {
                var routeTableEntry = _commander.Execute(new GetRouteTableEntryCommand(address, entryNumber, _messenger, _packetFactory));
                // Copies the four fields into a new RouteTable; null is returned when the request
                // throws.
                var routeTable = new RouteTable
                    {
                        Address = routeTableEntry.Address,
                        ParentAddress = routeTableEntry.ParentAddress,
                        Port = routeTableEntry.Port,
                        Hops = routeTableEntry.Hops
                    };
                return routeTable;
            }
            catch
            {
                return null;
            }
        }

        public void FourceRouteTableRebuild(uint address)
        {
            try
            {
                // Failures are swallowed and nothing is returned, so the caller cannot tell
                // whether the rebuild request succeeded.
                _commander.Execute(new FourceRouteTableRebuildCommand(address, _messenger, _packetFactory));
            }
            catch { }
        }

        public AveragingMode GetAveragingMode(uint address)
        {
            try
            {
                return _commander.Execute(new GetAveragingModeCommand(address, _messenger, _packetFactory));
            }
            catch
            {
                // A failure returns AveragingMode.Default, which cannot be told apart from a
                // device that actually reports the default mode.
                return AveragingMode.Default;
            }
        }

        #endregion
    }
}
