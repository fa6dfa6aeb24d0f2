/*
 * Flashes a sensor in two passes from one text firmware file. The parsed boot section is uploaded
 * first; the sensor must then report Initialization, its description is re-read, and the app
 * section is uploaded. Each pass sends a start command, an address-range configuration, every code
 * record as a packet and a stop command, then polls until the sensor answers again. Progress runs
 * from 0 to 0.5 over the boot packets and from 0.5 to 1 over the app packets through the shared
 * _progressOffset. Any failed step ends the update with false, and nothing already sent is undone.
 */
using System;
using System.Text;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Commands;
using Talrarel.ElroLin.Communication.Services.Transformers;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class SensorFirmwareUpdater<TFirmware, TCode> : IFirmwareUpdater
        where TFirmware : SensorFirmware<TCode>
        where TCode : CodeSection
    {
        private readonly ICommonCommander _commonCommander;
        private DeviceDescription _deviceDescription;
        private readonly ISensorFirmwareParser<TFirmware, TCode> _firmwareParser;
        private readonly IDateTimeProvider _dateTimeProvider;

        public double Progress { get; private set; }
        /// <summary>
        /// This offset is added to packet progress: 0 in the boot pass and 0.5 in the app pass.
        /// </summary>
        private double _progressOffset = 0;

        public SensorFirmwareUpdater(DeviceDescription deviceDescription, ISensorFirmwareParser<TFirmware, TCode> firmwareParser, ICommonCommander commonCommander, IDateTimeProvider dateTimeProvider)
        {
            _deviceDescription = deviceDescription;
            _firmwareParser = firmwareParser;
            _commonCommander = commonCommander;
            _dateTimeProvider = dateTimeProvider;
        }

        public bool Update(string firmwareFilePath)
        {
            // Both values are reset so that a repeated call starts again from zero.
            Progress = _progressOffset = 0;
            if (!InitiateSensorUpdate(firmwareFilePath))
            {
                return false;
            }

            // Reached only when every step succeeds; on failure Progress keeps the last value it
            // was given.
            Progress = 1;
            return true;
        }

        private bool InitiateSensorUpdate(string firmwareFilePath)
        {
            var firmware = ParseFirmwareFile(firmwareFilePath);

            if (!UploadNewBootFirmware(firmware.Boot))
            {
                return false;
            }

            // Any status other than Initialization after the boot pass stops the update before the
            // app code is sent.
            if (GetSensorStatus() != StatusCode.Initialization)
            {
                return false;
            }
            // The description is re-read so that the app pass and its start command use what the
            // device reports after the boot pass, not the description given to the constructor.
            UpdateSensorDescription();
            return UploadNewAppFirmware(firmware.App);
        }

        private TFirmware ParseFirmwareFile(string firmwareFilePath)
        {
            string data = ReadFirmwareFile(firmwareFilePath);
            return _firmwareParser.Parse(data);
        }

        private void UpdateSensorDescription()
        {
            _deviceDescription = _commonCommander.GetAllDeviceInfo(_deviceDescription.Address);
        }

        private static string ReadFirmwareFile(string firmwareFilePath)
        {
            string data = String.Empty;
            // The whole file is read as text; a missing or unreadable file throws, and the
            // exception passes out of Update.
            using (var file = new System.IO.StreamReader(firmwareFilePath))
            {
                data = file.ReadToEnd();
            }
            return data;
        }

        private bool UploadNewBootFirmware(TCode bootFirmware)
        {
            return UpdateSensorFirmware(bootFirmware, new StartBootUploadCommandExecuter(_deviceDescription, _commonCommander));
        }

        private bool SensorCodeUploadConfig(string lowAddress, string highAddress)
        {
            var sb = new StringBuilder();
            sb.Append(lowAddress);
            sb.Append(highAddress);
            // The low and high address hex strings are joined into one string and converted to
            // bytes together.
            var codeUploadConfigData = new HexStringToBytesTransformer().Transform(sb.ToString());
            return _commonCommander.SetCodeUploadConfiguration(_deviceDescription.Address, codeUploadConfigData);
        }

        private bool SetUploadSensorDataPacket(TCode firmware)
        {
            for (int i = 0; i < firmware.Code.Count; i++)
            {
                // Worked example for the app pass, record 50 of 100: (50/100)/2 + 0.5 = 0.75.
                Progress = (((double) i/firmware.Code.Count)/2) + _progressOffset;
                // Each record is sent as its address hex followed by its data hex in one payload.
                var data = new HexStringToBytesTransformer().Transform(firmware.Code[i].Address + firmware.Code[i].Data);

                // A failed packet is retried once after a 5-second wait, and a second failure
                // aborts the pass.
                if (!_commonCommander.SetCodeUploadPacket(_deviceDescription.Address, data))
                {
                    System.Threading.Thread.Sleep(5000);
                    if (!_commonCommander.SetCodeUploadPacket(_deviceDescription.Address, data))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Requests status repeatedly, with no pause between requests, until any status other than
        /// Unknown arrives or the timeout passes. At least one request is always sent.
        /// </summary>
        private bool WaitForSensorToReboot(TimeSpan timeout)
        {
            DateTime startTime = _dateTimeProvider.Now;
            
            do
            {
                var status = _commonCommander.GetStatusRequest(_deviceDescription.Address);
                if (status != StatusCode.Unknown)
                {
                    return true;
                }
            } while (_dateTimeProvider.Now - startTime < timeout);

            return false;
        }

        private StatusCode GetSensorStatus()
        {
            return _commonCommander.GetStatusRequest(_deviceDescription.Address);
        }

        private bool UploadNewAppFirmware(TCode appFirmware)
        {
            // Set before the app pass so that its packet progress fills the upper half.
            _progressOffset = .5;
            return UpdateSensorFirmware(appFirmware, new StartAppUploadCommandExecuter(_deviceDescription, _commonCommander));
        }

        /// <summary>
        /// The order is fixed: start, configure the address range, send the packets, stop, then
        /// wait up to 20 seconds for the sensor to respond.
        /// </summary>
        private bool UpdateSensorFirmware(TCode firmware, InitiateCodeUploadCommandExecuter startUpload)
        {
            if (!startUpload.Send())
            {
                return false;
            }

            if (!SensorCodeUploadConfig(firmware.LowAddress, firmware.HighAddress))
            {
                return false;
            }

            if (!SetUploadSensorDataPacket(firmware))
            {
                return false;
            }

            if (!StopUpload())
            {
                return false;
            }

            return WaitForSensorToReboot(new TimeSpan(0, 0, 20));
        }

        private bool StopUpload()
        {
            return new StopUploadCommandExecuter(_deviceDescription, _commonCommander).Send();
        }
    }
}
