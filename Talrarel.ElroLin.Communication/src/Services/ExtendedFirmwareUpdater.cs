/*
 * Uploads app firmware from an Intel HEX file to one device through the common commander. Update
 * reads and parses the file into an app section, then makes up to three upload attempts. Each
 * attempt reboots the device into its boot loader when its status is not OffBoot, starts the
 * upload and sends the address extents. It then sends the code in packets, reboots into app code
 * and checks that the reported firmware version matches the one parsed from the file. All waiting
 * goes through the injected clock and sleep services. Progress rises from 0 to 1 as packets are
 * sent.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.Commanders;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Exceptions;
using Talrarel.ElroLin.Communication.Factories;
using Talrarel.ElroLin.Communication.Services.Transformers;
using Talrarel.ElroLin.IntelHex;
using System;
using System.IO;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class ExtendedFirmwareUpdater : IFirmwareUpdater
    {
        private readonly DeviceFirmwareParserFactory _firmwareParserFactory;
        private readonly ICommonCommander _commonCommander;
        private readonly DeviceDescription _deviceDescription;
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly ISleepService _sleepService;
        private readonly IntelHexParser _intelHexParser;

        public ExtendedFirmwareUpdater(DeviceDescription deviceDescription,
                                        DeviceFirmwareParserFactory firmwareParserFactory,
                                        IntelHexParser intelHexParser,
                                        ICommonCommander commonCommander,
                                        IDateTimeProvider dateTimeProvider,
                                        ISleepService sleepService)
        {
            _deviceDescription = deviceDescription;
            _firmwareParserFactory = firmwareParserFactory;
            _intelHexParser = intelHexParser;
            _commonCommander = commonCommander;
            _dateTimeProvider = dateTimeProvider;
            _sleepService = sleepService;
        }

        public bool Update(string firmwareFilePath)
        {
            // Progress is reset so a value from an earlier run is not reported while the file is
            // read and parsed.
            Progress = 0.0;
            string file = ReadFirmwareFile(firmwareFilePath);
            var fileRecords = _intelHexParser.Parse(file);
            ExoCodeSection appSection = GetAppSection(fileRecords);
            // A null section ends the update before any command is sent to the device.
            if (appSection == null)
            {
                return false;
            }
            // The loop runs for attempts 0, 1 and 2, so there are at most three uploads. Each one
            // starts again from the status check.
            const int retryCountMax = 2;
            for (int attempts = 0; attempts <= retryCountMax; attempts++)
            {
                if (UploadNewFirmware(appSection))
                {
                    // This is set to 1 here because UploadFirmware stops at (n-1)/n, for example
                    // 0.9 for ten packets.
                    Progress = 1.0;
                    return true; 
                }
            }
            return false;
        }

        private ExoCodeSection GetAppSection(List<IntelHexRecord> records)
        {
            return _firmwareParserFactory.Create().Parse(records);
        }

        private static string ReadFirmwareFile(string firmwareFilePath)
        {
            string data = string.Empty;
            using (var reader = new StreamReader(firmwareFilePath))
            {
                data = reader.ReadToEnd();
            }
            return data;
        }

        private bool UploadNewFirmware(ExoCodeSection appSection)
        {
            // A device whose status is anything other than OffBoot is rebooted first. If that
            // reboot fails, this attempt ends.
            if (IsDeviceRunningAppCode() && !RebootIntoBootLoader())
            {
                return false;
            }

            // The same StartAppUpload request is sent here whether or not the reboot step already
            // sent one. Only this request's result decides whether the attempt continues.
            if (!BeginFirmwareUpdate())
            {
                return false;
            }

            if (!SetFirmwareAddressExtents(appSection.LowAddress, appSection.HighAddress))
            {
                return false;
            }

            if (!UploadFirmware(appSection.Code))
            {
                return false;
            }

            if (!RebootIntoAppCode())
            {
                return false;
            }

            return DidUploadSucceed(appSection.Version);
        }

        private bool IsDeviceRunningAppCode()
        {
            StatusCode status = _commonCommander.GetStatusRequest(_deviceDescription.Address);
            return status != StatusCode.OffBoot;
        }

        private bool RebootIntoBootLoader()
        {
            var startAppUpload = new StartAppUpload(_deviceDescription.Address,
                _deviceDescription.FirmwareVersion, _deviceDescription.PcbSerialNumber);
            // The return value is ignored here; success is judged only by the device reaching
            // OffBoot.
            _commonCommander.InitiateCodeUpload(_deviceDescription.Address, startAppUpload);

            try
            {
                WaitForStatus(StatusCode.OffBoot);
            }
            catch
            {
                // Any failure of the first wait, whether a timeout or another error, gets one more
                // try. The code waits up to 45 s for the device to answer again, then polls for
                // OffBoot for up to 15 s.
                try
                {
                    WaitForReconnect();
                    WaitForStatus(StatusCode.OffBoot);
                }
                catch (TimeoutException)
                {
                    // Only timeouts and communication failures become false. Any other exception
                    // from the second try reaches the caller.
                    return false;
                }
                catch (CommunicationFailureException)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Polls until status requests stop answering and throws TimeoutException after 25 s.
        /// </summary>
        protected virtual void WaitForDisconnect()
        {
            WaitForConnectionState(TimeSpan.FromMilliseconds(25000), TestConnection, false);
        }

        /// <summary>
        /// The device counts as connected when a status request completes without
        /// CommunicationFailureException. The returned status value itself is not checked.
        /// </summary>
        private bool TestConnection()
        {
            try
            {
                _commonCommander.GetStatusRequestThrows(_deviceDescription.Address);
                return true;
            }
            catch (CommunicationFailureException)
            {
                return false;
            }
        }

        protected virtual void WaitForReconnect()
        {
            WaitForConnectionState(TimeSpan.FromMilliseconds(45000), TestConnection, true);
        }

        /// <summary>
        /// Polls every 500 ms until the state matches. A state that already matches returns at
        /// once. Elapsed time is checked only after a poll that does not match, so the wait can run
        /// past the timeout by up to one sleep plus one poll.
        /// </summary>
        private void WaitForConnectionState(TimeSpan timeout, Func<bool> getConnectionState, bool expectedConnetionState)
        {
            DateTime uploadStartTime = _dateTimeProvider.Now;
            while (getConnectionState() != expectedConnetionState)
            {
                if ((_dateTimeProvider.Now - uploadStartTime).TotalMilliseconds > timeout.TotalMilliseconds)
                {
                    throw new TimeoutException();
                }
                _sleepService.Sleep(TimeSpan.FromMilliseconds(500));
            }
        }

        private bool BeginFirmwareUpdate()
        {
            var startAppUpload = new StartAppUpload(_deviceDescription.Address,
                _deviceDescription.FirmwareVersion, _deviceDescription.PcbSerialNumber);
            return _commonCommander.InitiateCodeUpload(_deviceDescription.Address, startAppUpload);
        }

        /// <summary>
        /// The low and high address strings are joined before conversion, so the low address comes
        /// first in the payload.
        /// </summary>
        private bool SetFirmwareAddressExtents(string lowAddress, string highAddress)
        {
            var transformer = new HexStringToBytesTransformer();
            byte[] data = transformer.Transform(lowAddress + highAddress);
            return _commonCommander.SetCodeUploadConfigurationExtended(_deviceDescription.Address, data);
        }

        private bool UploadFirmware(List<Code> code)
        {
            List<FirmwarePacket> packets = PacketizeLinesOfCode(code);
            for (int i = 0; i < packets.Count; i++)
            {
                // Progress is set before each send, so four packets report 0, 0.25, 0.5 and 0.75.
                Progress = i / (double)packets.Count;
                // The first packet that fails to send ends this attempt. A retry from Update
                // rebuilds and resends every packet.
                if (!packets[i].Send())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Groups code lines into packets. Whenever the first four address characters change, the
        /// open code chunk is closed and an address packet for the new upper part is added. Lines
        /// then go into chunks that start at their lower address. A line that would push a chunk
        /// past maxDataSize starts a new chunk instead.
        /// </summary>
        private List<FirmwarePacket> PacketizeLinesOfCode(List<Code> linesOfCode)
        {
            var packetFactory = new FirmwarePacketFactory(_commonCommander, _deviceDescription.Address);
            var packets = new List<FirmwarePacket>();
            CodeChunkPacket currentCodeChunkPacket = null;
            int maxDataSize = _commonCommander.GetMaxDataSize(_deviceDescription.Address);
            // A four-character upper address always differs from this empty string, so the first
            // line always produces a leading address packet.
            string upperAddress = "";

            foreach (Code code in linesOfCode)
            {
                string newUpperAddress = GetUpperAddress(code);
                if (newUpperAddress != upperAddress)
                {
                    if (currentCodeChunkPacket != null)
                    {
                        packets.Add(currentCodeChunkPacket);
                        currentCodeChunkPacket = null;
                    }
                    upperAddress = newUpperAddress;
                    packets.Add(packetFactory.Create(upperAddress));
                }

                if (currentCodeChunkPacket == null)
                {
                    currentCodeChunkPacket = packetFactory.Create(GetLowerAddress(code), code.Data);
                }
                else
                {
                    if (IsCodeChunkFull(maxDataSize, currentCodeChunkPacket, code))
                    {
                        packets.Add(currentCodeChunkPacket);
                        currentCodeChunkPacket = packetFactory.Create(GetLowerAddress(code), code.Data);
                    }
                    else
                    {
                        // Only the line's data is appended. The chunk keeps the lower address of
                        // the line that opened it.
                        currentCodeChunkPacket.AppendCode(code.Data);
                    }
                }
            }
            if (currentCodeChunkPacket != null)
            {
                packets.Add(currentCodeChunkPacket);
            }

            return packets;
        }

        private string GetLowerAddress(Code line)
        {
            // Code addresses are the four-character extended prefix followed by the record
            // address, so everything after the first four characters is the lower part.
            return line.Address.Substring(4);
        }

        private string GetUpperAddress(Code code)
        {
            // The first four characters are the extended prefix that ExtendedFirmwareParser puts
            // in front of each line's address.
            return code.Address.Substring(0, 4);
        }

        private static bool IsCodeChunkFull(int maxDataSize, CodeChunkPacket packet, Code code)
        {
            // The sum is halved with integer division. For example, Size 40 and a 32-character
            // line give (40 + 32) / 2 = 36, which is more than a maxDataSize of 32 and so starts a
            // new chunk.
            return (packet.Size + code.Data.Length) / 2 > maxDataSize;
        }

        private bool RebootIntoAppCode()
        {
            var stopUpload = new StopUpload(_deviceDescription.Address,
                _deviceDescription.FirmwareVersion, _deviceDescription.PcbSerialNumber);
            // The stop request's result is kept, but failing to see status Off later overrides it
            // with false.
            bool success = _commonCommander.InitiateCodeUpload(_deviceDescription.Address, stopUpload);
            try
            {
                WaitForStatus(StatusCode.Off);
            }
            catch
            {
                // This is the same recovery as in RebootIntoBootLoader: wait for the device to
                // answer again, then poll for Off once more.
                try
                {
                    WaitForReconnect();
                    WaitForStatus(StatusCode.Off);
                }
                catch (TimeoutException)
                {
                    success = false;
                }
                catch (CommunicationFailureException)
                {
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// Polls every 100 ms and throws TimeoutException once more than 15 s have passed. Any
        /// exception from the status request is not caught here and ends the wait.
        /// </summary>
        private void WaitForStatus(StatusCode status)
        {
            DateTime statusCheckStartTime = _dateTimeProvider.Now;
            while (_commonCommander.GetStatusRequestThrows(_deviceDescription.Address) != status)
            {
                TimeSpan elapsed = _dateTimeProvider.Now - statusCheckStartTime;
                if (elapsed.TotalMilliseconds > TimeSpan.FromMilliseconds(15000).TotalMilliseconds)
                {
                    throw new TimeoutException();
                }
                _sleepService.Sleep(TimeSpan.FromMilliseconds(100));
            }
        }

        /// <summary>
        /// The device's FirmwareVersion.ToString() must match the major.minor.build string parsed
        /// from the file exactly.
        /// </summary>
        private bool DidUploadSucceed(string version)
        {
            DeviceDescription desc = _commonCommander.GetAllDeviceInfo(_deviceDescription.Address);
            return desc.FirmwareVersion.ToString() == version;
        }

        /// <summary>
        /// This is a fraction from 0.0 to 1.0, readable while Update runs through
        /// IFirmwareUpdater.Progress.
        /// </summary>
        public double Progress { private set; get; }
    }
}
