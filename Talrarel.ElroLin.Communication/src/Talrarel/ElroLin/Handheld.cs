/*
 * Wraps one connected handheld meter, identified by the address in its device description, behind
 * a single object that reads and writes its settings, site files, user and comment lists and log
 * files. Nearly every public method first calls CheckConnection, which throws once communication
 * has been disabled. It then forwards to one of the injected collaborators: the handheld commander
 * for settings, the common commander for identity queries, the device object for probes, routes
 * and sensor configuration, and the file system service for files. Text list files are written
 * with a two-byte order mark, and Dispose disables communication so guarded calls fail afterwards.
 */
namespace Talrarel.ElroLin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Talrarel.ElroLin.Communication.Commanders;
    using Talrarel.ElroLin.Communication.Commands;
    using Talrarel.ElroLin.Communication.DataStructures;
    using Talrarel.ElroLin.Communication.Enums;
    using Talrarel.ElroLin.Communication.Exceptions;
    using Talrarel.ElroLin.Communication.Factories;
    using Talrarel.ElroLin.Communication.Services;
    using Talrarel.ElroLin.Communication.Services.Transformers;
    using System.IO;
    using Talrarel.Common.Enums;
    using Talrarel.Common.Models;
    using Talrarel.Common.Utilities;

    using Enums = Talrarel.Common.Enums;
    using StabilityType = Talrarel.ElroLin.Communication.Enums.StabilityType;

    /// <summary>
    /// Keeps no device settings of its own, only the enabled flag and the route-table wait handle.
    /// Settings are read from the device on each call. The serial number and firmware version are
    /// the exception: the parameterless getters take them from the description supplied at
    /// construction.
    /// </summary>
    internal class Handheld : IHandheld, IConfigurableHandheld, IDisposable
    {
        /// <summary>
        /// File names on the handheld. The users and comments lists are plain text lists in the
        /// data directory, read by ParseStringListFile and written by SetUsers and
        /// SetUserDefinedFields. The two GLP names are returned as raw streams by their own
        /// getters.
        /// </summary>
        private const string UserListFileName = "users.txt";
        private const string UserDefinedFieldListFileName = "comments.txt";
        private const string GlpFileName = "glp.txt";
        private const string Glp2FileName = "glp2.txt";

        /// <summary>
        /// Exposed through the Messenger property and disposed by Dispose, so nothing should use it
        /// after this object is disposed.
        /// </summary>
        private readonly IMessenger _messenger;
        private readonly DeviceDescription _deviceDescription;
        private readonly Device _device;
        private readonly ICommonCommander _commonCommander;
        private readonly IHandheldCommander _handheldCommander;
        private readonly CommandExecuter _commander;
        private readonly ISiteFileFactory _siteFileFactory;
        private readonly ISiteFactory _siteFactory;
        private readonly IHandheldFileSystemService _handheldFileSystemService;
        private readonly IHandheldLanguageUpdater _handheldLanguageUpdater;
        /// <summary>
        /// Starts true and is changed only by DisableCommunication, EnableCommunication and
        /// Dispose. CheckConnection throws while it is false.
        /// </summary>
        private bool _isCommunicationEnabled = true;

        /// <summary>
        /// Created unsignaled. UpdateRouteTable resets it before each request, and the
        /// probes-changed handler sets it, which releases the waiting call.
        /// </summary>
        private readonly ManualResetEvent _waitForUpdatedRouteTableEvent = new ManualResetEvent(false);
        /// <summary>
        /// Only stores the collaborators; no device traffic happens here. The device object arrives
        /// as the parameter named legacy and is kept in _device.
        /// </summary>
        internal Handheld(
            IMessenger messenger,
            DeviceDescription deviceDescription,
            Device legacy,
            ICommonCommander commonCommander,
            IHandheldCommander handheldCommander,
            CommandExecuter commander,
            ISiteFileFactory siteFileFactory,
            ISiteFactory siteFactory,
            IHandheldFileSystemService handheldFileSystemService,
            IHandheldLanguageUpdater handheldLanguageUpdater)
        {
            _messenger = messenger;
            _deviceDescription = deviceDescription;
            _commonCommander = commonCommander;
            _device = legacy;
            _handheldCommander = handheldCommander;
            _commander = commander;
            _siteFileFactory = siteFileFactory;
            _siteFactory = siteFactory;
            _handheldFileSystemService = handheldFileSystemService;
            _handheldLanguageUpdater = handheldLanguageUpdater;
        }
        /// <summary>
        /// Every handheld-directed call in this class uses the address from the description
        /// supplied at construction, not an address passed by the caller.
        /// </summary>
        public void SetHandheldToBinaryLogging()
        {
            this.CheckConnection();
            this._handheldCommander.SetToBinaryLogging(this._deviceDescription.Address);
        }

        /// <summary>
        /// Goes through the device object rather than the handheld commander, still scoped to this
        /// handheld's address.
        /// </summary>
        public List<DeviceParamData> GetDeviceParamDataList()
        {
            this.CheckConnection();
            return _device.GetDeviceParamDataList(this._deviceDescription.Address);
        }

        public float GetBatteryLifeRemaining()
        {
            this.CheckConnection();
            return this._handheldCommander.GetBatteryLifeRemaining(this._deviceDescription.Address);
        }

        /// <summary>
        /// Returns the commander's boolean result unchanged.
        /// </summary>
        public bool SetDateTime(DateTime newDateTime)
        {
            this.CheckConnection();
            return this._handheldCommander.SetDateTime(this._deviceDescription.Address, newDateTime);
        }

        /// <summary>
        /// Lists the data directory only. Site files live in the separate Sites directory, which
        /// GetSites and ClearAllSites list.
        /// </summary>
        public List<string> GetFileNames()
        {
            this.CheckConnection();

            return _handheldFileSystemService.GetFileNames(HandheldDirectory.Data);
        }

        /// <summary>
        /// This method and GetNetworkCalibrationInfo pass no address from this class; the device
        /// object decides which devices the result covers.
        /// </summary>
        public List<QCScoreInfo> GetNetworkQCScore()
        {
            this.CheckConnection();
            return this._device.GetNetworkQCScore();
        }

        public List<CalibrationInfo> GetNetworkCalibrationInfo()
        {
            this.CheckConnection();
            return this._device.GetNetworkCalibrationInfo();
        }

        public float GetRemainingLoggingSpace()
        {
            this.CheckConnection();
            return this._handheldCommander.GetRemainingLoggingSpace(this._deviceDescription.Address);
        }

        /// <summary>
        /// Fetches device info for this address and starts the route table update, then returns
        /// without waiting. UpdateRouteTable waits for DeviceProbesChangedEvent to learn that an
        /// update has finished.
        /// </summary>
        public void UpdateRouteTableAsync()
        {
            this.CheckConnection();
            this._device.UpdateRouteTableAsync(this._device.GetDeviceInfo(this._deviceDescription.Address));
        }

        /// <summary>
        /// Blocking form of UpdateRouteTableAsync. The handler is attached and the wait handle
        /// reset before the request is sent, so a probes change that arrives quickly is not missed,
        /// and a signal left over from an earlier call cannot release this wait early. WaitOne has
        /// no timeout, so the call returns only after DeviceProbesChangedEvent fires; the handler
        /// is removed afterwards.
        /// </summary>
        public void UpdateRouteTable()
        {
            this.CheckConnection();
            // DeviceProbesChangedEvent is a delegate property backed by the device object. Here +=
            // reads the current delegate, combines it with the handler and writes the result back
            // to the device.
            DeviceProbesChangedEvent += InternalSubscribeDeviceProbesChangedEvent;
            this._waitForUpdatedRouteTableEvent.Reset();
            UpdateRouteTableAsync();
            this._waitForUpdatedRouteTableEvent.WaitOne();
            DeviceProbesChangedEvent -= InternalSubscribeDeviceProbesChangedEvent;
        }

        /// <summary>
        /// Ignores both probe lists; any probes-changed notification counts as completion of the
        /// route table update.
        /// </summary>
        private void InternalSubscribeDeviceProbesChangedEvent(IList<ProbeType> probes, IList<ProbeType> previousProbes)
        {
            _waitForUpdatedRouteTableEvent.Set();
        }

        /// <summary>
        /// Goes through the common commander rather than the device object, unlike the route table
        /// update above.
        /// </summary>
        public void FourceRouteTableRebuild()
        {
            this._commonCommander.FourceRouteTableRebuild(this._deviceDescription.Address);
        }

        /// <summary>
        /// Adds and removes handlers directly on the command executer. Subscribers therefore fire
        /// for failures that the executer raises, and they stay attached there.
        /// </summary>
        public event Action CommunicationFailure
        {
            add
            {
                this._commander.CommunicationFailure += value;
            }

            remove
            {
                this._commander.CommunicationFailure -= value;
            }
        }

        /// <summary>
        /// Returns whatever list the device object currently holds, with no connection check and no
        /// request to the device.
        /// </summary>
        public List<RouteInfo> CurrentRouteInfo
        {
            get
            {
                return this._device.CurrentRouteInfos;
            }
        }

        public List<DeviceParamData> GetListData()
        {
            this.CheckConnection();
            return this._device.GetListData(this._deviceDescription.Address);
        }

        /// <summary>
        /// Shared with the device object: assigning here replaces the device's delegate. Dispose
        /// sets it to null, which drops every subscriber at once.
        /// </summary>
        public DeviceProbesChangedEventDelegate DeviceProbesChangedEvent
        {
            get
            {
                return this._device.DeviceProbesChangedEvent;
            }

            set
            {
                this._device.DeviceProbesChangedEvent = value;
            }
        }

        /// <summary>
        /// Also lives on the device object and is cleared by Dispose.
        /// </summary>
        public ErrorParamDelegate NewErrorNotification
        {
            get
            {
                return this._device.NewErrorNotification;
            }

            set
            {
                this._device.NewErrorNotification = value;
            }
        }

        /// <summary>
        /// Starts monitoring on the device object. IsStatusBeingMonitored reports the state, and
        /// StopMonitorStatusChange or Dispose stops it.
        /// </summary>
        public void StartMonitorStatusChange()
        {
            this.CheckConnection();
            this._device.StartMonitorStatusChange();
        }

        public uint Address
        {
            get
            {
                return this._deviceDescription.Address;
            }
        }

        /// <summary>
        /// Has no connection check, so monitoring can be stopped even while communication is
        /// disabled.
        /// </summary>
        public void StopMonitorStatusChange()
        {
            this._device.StopMonitorStatusChange();
        }

        /// <summary>
        /// Converts the sensor serial number to a bus address with SerialNumToAddress and sends the
        /// cap settings to that sensor, not to the handheld.
        /// </summary>
        public bool ApplyExoODOSensorCapSettingsToSensor(OdoMembraneConfigModel odoMembraneConfigModel, string sensorSN)
        {
            this.CheckConnection();

            return this._device.ApplyExoODOSensorCapSettingsToSensor(odoMembraneConfigModel, UnitConversion.SerialNumToAddress(sensorSN, false));
        }

        /// <summary>
        /// The Pro form sends to the handheld's own Address instead of a converted sensor serial,
        /// matching GetProOdoMembraneConfig.
        /// </summary>
        public bool ApplyProODOSensorCapSettingsToSensor(OdoMembraneConfigModel odoMembraneConfigModel)
        {
            this.CheckConnection();

            return this._device.ApplyProODOSensorCapSettingsToSensor(odoMembraneConfigModel, this.Address);
        }

        /// <summary>
        /// Uses the same serial-to-address conversion as the ODO cap method before the device
        /// object applies the CT settings.
        /// </summary>
        public bool ApplyCTSettingsToSensor(CTConfigModel ctConfigModel, string sensorSN)
        {
            this.CheckConnection();

            return this._device.ApplyCTSettingsToSensor(ctConfigModel, UnitConversion.SerialNumToAddress(sensorSN, false));
        }

        public bool ApplyDepthSettingsToSensor(DepthConfigModel depthConfigModel, string sensorSN)
        {
            this.CheckConnection();

            return this._device.ApplyDepthSettingsToSensor(depthConfigModel, UnitConversion.SerialNumToAddress(sensorSN, false));
        }

        public bool ApplyTurbiditySettingsToSensor(TurbidityConfigModel turbidityConfigModel, string sensorSN)
        {
            return this._device.ApplyTurbiditySettingsToSensor(turbidityConfigModel, UnitConversion.SerialNumToAddress(sensorSN, false));
        }

        /// <summary>
        /// The setters from here on share one shape: check the connection, then send a single
        /// command for this handheld's address through the handheld commander.
        /// </summary>
        public void SetAveragingMode(AveragingMode averagingMode)
        {
            this.CheckConnection();
            this._handheldCommander.SetAveragingMode(this._deviceDescription.Address, averagingMode);
        }

        public void SetSamplingMode(SamplingMode samplingMode)
        {
            this.CheckConnection();
            this._handheldCommander.SetSamplingMode(this._deviceDescription.Address, samplingMode);
        }

        public void SetRadixPoint(RadixType radixType)
        {
            this.CheckConnection();
            this._handheldCommander.SetRadixPoint(this._deviceDescription.Address, radixType);
        }

        public void SetName(string name)
        {
            this.CheckConnection();
            this._handheldCommander.SetName(this._deviceDescription.Address, name);
        }

        public void SetAutoStableHoldAllReadings(bool isEnabled)
        {
            this.CheckConnection();
            this._handheldCommander.SetAutoStableHoldAllReadings(this._deviceDescription.Address, isEnabled);
        }

        public void SetPasswordProtectCalibration(bool isPasswordProtected)
        {
            this.CheckConnection();
            this._handheldCommander.SetPasswordProtectCalibration(this._deviceDescription.Address, isPasswordProtected);
        }

        public void SetLoggingContinuous(LoggingType loggingType)
        {
            this.CheckConnection();
            this._handheldCommander.SetLoggingContinuous(this._deviceDescription.Address, loggingType);
        }

        /// <summary>
        /// The interval in seconds is passed as a float with no range or rounding applied here.
        /// </summary>
        public void SetLoggingInterval(float seconds)
        {
            this.CheckConnection();
            this._handheldCommander.SetLoggingInterval(this._deviceDescription.Address, seconds);
        }

        public void SetLanguage(HandheldLanguages handheldLanguages)
        {
            this.CheckConnection();
            this._handheldCommander.SetLanguage(this._deviceDescription.Address, handheldLanguages);
        }

        /// <summary>
        /// The int is narrowed with a cast to byte. In the default unchecked context, only 0 to 255
        /// arrive intact; 300 minutes becomes 300 - 256 = 44.
        /// </summary>
        public void SetAutoShutoff(int minutes)
        {
            this.CheckConnection();
            this._handheldCommander.SetAutoShutoff(this._deviceDescription.Address, (byte)minutes);
        }

        public void SetTimeFormat(ClockType clockType)
        {
            this.CheckConnection();
            this._handheldCommander.SetTimeFormat(this._deviceDescription.Address, clockType);
        }

        /// <summary>
        /// Each recalibration prompt setter narrows its interval to a byte in the same way, so an
        /// interval of 256 is sent as 0 and 257 as 1.
        /// </summary>
        public void SetAmmoniumRecalibrationPrompt(int interval)
        {
            this.CheckConnection();
            this._handheldCommander.SetAmmoniumRecalibrationPrompt(this._deviceDescription.Address, (byte)interval);
        }

        public void SetChlorideRecalibrationPrompt(int interval)
        {
            this.CheckConnection();
            this._handheldCommander.SetChlorideRecalibrationPrompt(this._deviceDescription.Address, (byte)interval);
        }

        public void SetBaromRecalibrationPrompt(int interval)
        {
            this.CheckConnection();
            this._handheldCommander.SetBaromRecalibrationPrompt(this._deviceDescription.Address, (byte)interval);
        }

        public void SetConductivityRecalibrationPrompt(int interval)
        {
            this.CheckConnection();
            this._handheldCommander.SetConductivityRecalibrationPrompt(this._deviceDescription.Address, (byte)interval);
        }

        public void SetDepthRecalibrationPrompt(int interval)
        {
            this.CheckConnection();
            this._handheldCommander.SetDepthRecalibrationPrompt(this._deviceDescription.Address, (byte)interval);
        }

        public void SetNitrateRecalibrationPrompt(int interval)
        {
            this.CheckConnection();
            this._handheldCommander.SetNitrateRecalibrationPrompt(this._deviceDescription.Address, (byte)interval);
        }

        public void SetOdoRecalibrationPrompt(int interval)
        {
            this.CheckConnection();
            this._handheldCommander.SetOdoRecalibrationPrompt(this._deviceDescription.Address, (byte)interval);
        }

        public void SetOrpRecalibrationPrompt(int interval)
        {
            this.CheckConnection();
            this._handheldCommander.SetOrpRecalibrationPrompt(this._deviceDescription.Address, (byte)interval);
        }

        public void SetTurbidityRecalibrationPrompt(int interval)
        {
            this.CheckConnection();
            this._handheldCommander.SetTurbidityRecalibrationPrompt(this._deviceDescription.Address, (byte)interval);
        }

        public void SetPhRecalibrationPrompt(int interval)
        {
            this.CheckConnection();
            this._handheldCommander.SetPhRecalibrationPrompt(this._deviceDescription.Address, (byte)interval);
        }

        /// <summary>
        /// Sends the chosen buffer type as is; GetPhStandard reads it back.
        /// </summary>
        public void SetPhStandard(PhBufferType phBufferType)
        {
            this.CheckConnection();
            this._handheldCommander.SetPhStandard(this._deviceDescription.Address, phBufferType);
        }

        /// <summary>
        /// The getters mirror the setters. Each checks the connection and reads one value from the
        /// device on every call.
        /// </summary>
        public SamplingMode GetSamplingMode()
        {
            this.CheckConnection();
            return this._handheldCommander.GetSamplingMode(this._deviceDescription.Address);
        }

        public AveragingMode GetAveragingMode()
        {
            this.CheckConnection();
            return this._handheldCommander.GetAveragingMode(this._deviceDescription.Address);
        }

        public RadixType GetRadixPoint()
        {
            this.CheckConnection();
            return this._handheldCommander.GetRadixPoint(this._deviceDescription.Address);
        }

        public string GetName()
        {
            this.CheckConnection();
            return this._handheldCommander.GetName(this._deviceDescription.Address);
        }

        public bool GetAutoStableHoldAllReadings()
        {
            this.CheckConnection();
            return this._handheldCommander.GetAutoStableHoldAllReadings(this._deviceDescription.Address);
        }

        public bool GetPasswordProtectCalibration()
        {
            this.CheckConnection();
            return this._handheldCommander.GetPasswordProtectCalibration(this._deviceDescription.Address);
        }

        public LoggingType GetLoggingContinuous()
        {
            this.CheckConnection();
            return this._handheldCommander.GetLoggingContinuous(this._deviceDescription.Address);
        }

        public float GetLoggingInterval()
        {
            this.CheckConnection();
            return this._handheldCommander.GetLoggingInterval(this._deviceDescription.Address);
        }

        public HandheldLanguages GetLanguage()
        {
            this.CheckConnection();
            return this._handheldCommander.GetLanguage(this._deviceDescription.Address);
        }

        public int GetAutoShutoff()
        {
            this.CheckConnection();
            return this._handheldCommander.GetAutoShutoff(this._deviceDescription.Address);
        }

        public ClockType GetTimeFormat()
        {
            this.CheckConnection();
            return this._handheldCommander.GetTimeFormat(this._deviceDescription.Address);
        }

        public DateType GetDateFormat()
        {
            this.CheckConnection();
            return this._handheldCommander.GetDateFormat(this._deviceDescription.Address);
        }

        public int GetAmmoniumRecalibrationPrompt()
        {
            this.CheckConnection();
            return this._handheldCommander.GetAmmoniumRecalibrationPrompt(this._deviceDescription.Address);
        }

        public int GetChlorideRecalibrationPrompt()
        {
            this.CheckConnection();
            return this._handheldCommander.GetChlorideRecalibrationPrompt(this._deviceDescription.Address);
        }

        public int GetConductivityRecalibrationPrompt()
        {
            this.CheckConnection();
            return this._handheldCommander.GetConductivityRecalibrationPrompt(this._deviceDescription.Address);
        }

        public int GetDepthRecalibrationPrompt()
        {
            this.CheckConnection();
            return this._handheldCommander.GetDepthRecalibrationPrompt(this._deviceDescription.Address);
        }

        public int GetNitrateRecalibrationPrompt()
        {
            this.CheckConnection();
            return this._handheldCommander.GetNitrateRecalibrationPrompt(this._deviceDescription.Address);
        }

        public int GetOdoRecalibrationPrompt()
        {
            this.CheckConnection();
            return this._handheldCommander.GetOdoRecalibrationPrompt(this._deviceDescription.Address);
        }

        public int GetOrpRecalibrationPrompt()
        {
            this.CheckConnection();
            return this._handheldCommander.GetOrpRecalibrationPrompt(this._deviceDescription.Address);
        }

        public int GetTurbidityRecalibrationPrompt()
        {
            this.CheckConnection();
            return this._handheldCommander.GetTurbidityRecalibrationPrompt(this._deviceDescription.Address);
        }

        public int GetPhRecalibrationPrompt()
        {
            this.CheckConnection();
            return this._handheldCommander.GetPhRecalibrationPrompt(this._deviceDescription.Address);
        }

        public int GetBaromRecalibrationPrompt()
        {
            this.CheckConnection();
            return this._handheldCommander.GetBaromRecalibrationPrompt(this._deviceDescription.Address);
        }

        public PhBufferType GetPhStandard()
        {
            this.CheckConnection();
            return this._handheldCommander.GetPhStandard(this._deviceDescription.Address);
        }

        /// <summary>
        /// The site factory turns the model into a file name and byte contents, and the file system
        /// service writes them into the Sites directory under that name.
        /// </summary>
        public void SaveSite(Site site)
        {
            CheckConnection();

            SiteFile siteFile = _siteFileFactory.Create(site);

            _handheldFileSystemService.SaveFile(siteFile.Name, siteFile.Contents, HandheldDirectory.Sites);
        }

        /// <summary>
        /// Checks cancellation before listing, after listing and before each file read. A cancel
        /// during the loop returns the sites built so far, not an empty list or an exception.
        /// </summary>
        public IList<Site> GetSites(CancellationToken cancellationToken)
        {
            CheckConnection();

            // Check to see if the cancellation token has been canceled and exit if true.
            if (cancellationToken.IsCancellationRequested)
            {
                return new List<Site>();
            }

            var allFileNames = this._handheldFileSystemService.GetFileNames(HandheldDirectory.Sites);
            // Uses Contains, not EndsWith, so any name with .site anywhere in it is read; both
            // a.site and a.site.bak match.
            var siteFileNames = allFileNames.Where(x => x.Contains(".site")).ToList();

            // Check to see if the cancellation token has been canceled and exit if true.
            if (cancellationToken.IsCancellationRequested)
            {
                return new List<Site>();
            }

            var sites = new List<Site>();
            foreach (var name in siteFileNames)
            {
                // Check to see if the cancellation token has been canceled and exit if true.
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                // A site whose file could not be opened comes back as null and is skipped, so the
                // list never holds null entries.
                var siteFile = ReadSiteFile(name);
                if (siteFile != null)
                {
                    // Each readable file becomes exactly one Site, in the order the file listing
                    // returned the names.
                    sites.Add(_siteFactory.Create(siteFile));
                }
            }

            return sites;
        }

        /// <summary>
        /// Opens the file from the Sites directory without cancellation support and strips its
        /// first two bytes before wrapping the data in a SiteFile. Returns null when the service
        /// returns no stream.
        /// </summary>
        private SiteFile ReadSiteFile(string name)
        {
            using (var file = _handheldFileSystemService.OpenFile(name, HandheldDirectory.Sites, default(CancellationToken)))
            {
                if (file == null)
                {
                    return null;
                }

                // MemoryStream.ToArray copies the whole buffer regardless of the stream's current
                // position.
                var fileData = file.ToArray();
                fileData = RemoveUnicodeFileStartBytes(fileData);

                return new SiteFile(name, fileData);
            }
        }

        /// <summary>
        /// Drops exactly two bytes without inspecting them. A file shorter than two bytes yields an
        /// empty array.
        /// </summary>
        private byte[] RemoveUnicodeFileStartBytes(byte[] fileData)
        {
            return fileData.Skip(2).ToArray();
        }

        /// <summary>
        /// Reads the comments list from the data directory; when no stream comes back, the result
        /// is an empty sequence.
        /// </summary>
        public IEnumerable<string> GetUserDefinedFields()
        {
            CheckConnection();
            return ParseStringListFile(UserDefinedFieldListFileName);
        }

        public void SetUserDefinedFields(IEnumerable<string> usersDefinedFields)
        {
            CheckConnection();

            // Entries are joined with CRLF and a final CRLF is appended, so a and b become a CRLF
            // b CRLF, and an empty list becomes a lone CRLF.
            var fileContent = String.Join("\r\n", usersDefinedFields) + "\r\n";

            byte[] data = EncodeUnicodeFile(fileContent);

            _handheldFileSystemService.SaveFile(UserDefinedFieldListFileName, data, HandheldDirectory.Data);
        }

        /// <summary>
        /// Prepends the bytes FF FE, the UTF-16 little-endian byte order mark, to the transformer's
        /// output. These are the same two bytes that RemoveUnicodeFileStartBytes skips when site
        /// files are read.
        /// </summary>
        private static byte[] EncodeUnicodeFile(string fileContent)
        {
            var unicodePrefix = new List<byte> { 0xFF, 0xFE };

            var transformer = new UnicodeStringTransformer();
            var encodedFile = transformer.Transform(fileContent);

            unicodePrefix.AddRange(encodedFile);
            return unicodePrefix.ToArray();

        }

        public IEnumerable<string> GetUsers()
        {
            CheckConnection();
            return ParseStringListFile(UserListFileName);
        }

        /// <summary>
        /// Builds the file only from the argument, so callers must pass the complete user list each
        /// time, not just additions.
        /// </summary>
        public void SetUsers(IEnumerable<string> users)
        {
            CheckConnection();

            var fileContent = String.Join("\r\n", users) + "\r\n";
            byte[] data = EncodeUnicodeFile(fileContent);

            _handheldFileSystemService.SaveFile(UserListFileName, data, HandheldDirectory.Data);
        }

        /// <summary>
        /// Returns an empty list when the stream is null. Otherwise it parses the stream and
        /// filters out empty strings. The filter is a Where, so it is evaluated lazily when the
        /// caller enumerates the result.
        /// </summary>
        private IEnumerable<string> ParseStringListFile(string fileName)
        {
            // GetFileAsMemoryStream performs its own connection check, so this path also throws
            // while communication is disabled.
            using (var stream = GetFileAsMemoryStream(fileName, default(CancellationToken)))
            {
                if (stream == null)
                {
                    return new List<string>();
                }

                var fileParser = new StringListFileParser();
                var parsedFile = fileParser.Parse(stream);
                return parsedFile.Where(x => x != String.Empty);
            }
        }

        /// <summary>
        /// The display, GPS and salinity settings below use the same check-then-forward pattern.
        /// </summary>
        public BacklightMode GetBacklightMode()
        {
            this.CheckConnection();
            return this._handheldCommander.GetBacklightMode(this._deviceDescription.Address);
        }

        public GpsMode GetGpsMode()
        {
            this.CheckConnection();
            return this._handheldCommander.GetGpsMode(this._deviceDescription.Address);
        }

        public int GetLcdBrightness()
        {
            this.CheckConnection();
            return this._handheldCommander.GetLcdBrightness(this._deviceDescription.Address);
        }

        public float GetUserSalinity()
        {
            this.CheckConnection();
            return this._handheldCommander.GetUserSalinity(this._deviceDescription.Address);
        }

        /// <summary>
        /// Brightness is narrowed to a byte, so in the unchecked context 260 becomes 4.
        /// </summary>
        public void SetLcdBrightness(int value)
        {
            this.CheckConnection();
            this._handheldCommander.SetLcdBrightness(this._deviceDescription.Address, (byte)value);
        }

        public void SetBacklightMode(BacklightMode backlightMode)
        {
            this.CheckConnection();
            this._handheldCommander.SetBacklightMode(this._deviceDescription.Address, backlightMode);
        }

        public void SetGpsMode(GpsMode gpsMode)
        {
            this.CheckConnection();
            this._handheldCommander.SetGpsMode(this._deviceDescription.Address, gpsMode);
        }

        public void SetUserSalinity(float value)
        {
            this.CheckConnection();
            this._handheldCommander.SetUserSalinity(this._deviceDescription.Address, value);
        }

        /// <summary>
        /// Clears both callback properties first, so no notification reaches old subscribers. It
        /// then stops status monitoring, disposes the messenger and disables communication. After
        /// that, every guarded method throws ConnectionDisabledException.
        /// </summary>
        public void Dispose()
        {
            this.NewErrorNotification = null;
            this.DeviceProbesChangedEvent = null;
            this._device.StopMonitorStatusChange();
            this._messenger.Dispose();
            DisableCommunication();
        }

        /// <summary>
        /// Only flips the flag: no command is sent and nothing is disposed, so EnableCommunication
        /// can turn guarded calls back on.
        /// </summary>
        public void DisableCommunication()
        {
            this._isCommunicationEnabled = false;
        }

        public void EnableCommunication()
        {
            this._isCommunicationEnabled = true;
        }

        /// <summary>
        /// Takes an explicit address, so it can describe devices other than this handheld through
        /// the common commander.
        /// </summary>
        public DeviceDescription GetDescription(uint address)
        {
            this.CheckConnection();
            return _commonCommander.GetAllDeviceInfo(address);
        }

        /// <summary>
        /// Reads only the local flag and sends nothing to the device. Methods that skip this guard
        /// still work while communication is disabled.
        /// </summary>
        private void CheckConnection()
        {
            if (!this._isCommunicationEnabled)
            {
                throw new ConnectionDisabledException();
            }
        }

        public bool IsStatusBeingMonitored
        {
            get
            {
                return this._device.IsStatusBeingMonitored;
            }
        }

        public OperatingMode GetOperatingMode()
        {
            this.CheckConnection();
            return this._handheldCommander.GetOperatingMode(this._deviceDescription.Address);
        }

        public void SetOperatingMode(OperatingMode operatingMode)
        {
            this.CheckConnection();
            this._handheldCommander.SetOperatingMode(this._deviceDescription.Address, operatingMode);
        }

        /// <summary>
        /// The same messenger instance that Dispose disposes.
        /// </summary>
        public IMessenger Messenger
        {
            get
            {
                return _messenger;
            }
        }

        /// <summary>
        /// Each per-address identity query fetches the whole description and keeps one field.
        /// Reading serial, firmware and hardware for one device therefore makes three
        /// GetAllDeviceInfo calls.
        /// </summary>
        public string GetMfgSerialNumber(uint address)
        {
            this.CheckConnection();
            DeviceDescription deviceDescription = this._commonCommander.GetAllDeviceInfo(address);
            return deviceDescription.MfgSerialNumber;
        }

        public string GetFirmwareVersion(uint address)
        {
            this.CheckConnection();
            return this._commonCommander.GetAllDeviceInfo(address).FirmwareVersion.ToString();
        }

        public string GetHardwareVersion(uint address)
        {
            this.CheckConnection();
            return this._commonCommander.GetAllDeviceInfo(address).HardwareVersion.ToString();
        }

        /// <summary>
        /// Uses a dedicated status request instead of the full description.
        /// </summary>
        public Enums.StatusCode GetStatus(uint address)
        {
            this.CheckConnection();
            return this._commonCommander.GetStatusRequest(address);
        }

        public ProbeType GetDeviceType(uint address)
        {
            this.CheckConnection();
            return this._commonCommander.GetAllDeviceInfo(address).Type;
        }

        /// <summary>
        /// Reads the ODO membrane configuration from the sensor at the given address; the Pro form
        /// below uses the handheld's own address.
        /// </summary>
        public OdoMembraneConfigModel GetExoOdoMembraneConfig(uint sensorAddress)
        {
            this.CheckConnection();
            return this._device.GetODOMembraneConfigFromExoODO(sensorAddress);
        }

        public OdoMembraneConfigModel GetProOdoMembraneConfig()
        {
            this.CheckConnection();
            return this._device.GetODOMembraneConfigFromProODO(this.Address);
        }

        /// <summary>
        /// The depth, CT and turbidity getters take the address directly, unlike the Apply methods,
        /// which take a serial number.
        /// </summary>
        public DepthConfigModel GetDepthConfig(uint address)
        {
            this.CheckConnection();
            return this._device.GetDepthConfigModel(address);
        }

        public CTConfigModel GetCtConfig(uint address)
        {
            this.CheckConnection();
            return this._device.GetCTConfigModel(address);
        }

        public TurbidityConfigModel GetTurbidityConfig(uint address)
        {
            this.CheckConnection();
            return this._device.GetTurbidityConfigModel(address);
        }

        /// <summary>
        /// Answered from the description captured at construction, with no connection check or
        /// device traffic. It keeps working after communication is disabled and does not reflect
        /// later firmware changes.
        /// </summary>
        public string GetMfgSerialNumber()
        {
            return this._deviceDescription.MfgSerialNumber;
        }

        public string GetFirmwareVersion()
        {
            return this._deviceDescription.FirmwareVersion.ToString();
        }

        /// <summary>
        /// Each Is method costs one GetDeviceType call, which checks the connection and fetches the
        /// full description, then classifies the probe type with TypeOfDevice.
        /// </summary>
        public bool IsSensor(uint address)
        {
            return TypeOfDevice.IsSensor(this.GetDeviceType(address));
        }

        public bool IsSonde(uint address)
        {
            return TypeOfDevice.IsSonde(this.GetDeviceType(address));
        }

        public bool IsHandheld(uint address)
        {
            return TypeOfDevice.IsHandheld(this.GetDeviceType(address));
        }

        public bool IsBulkhead(uint address)
        {
            return TypeOfDevice.IsBulkhead(this.GetDeviceType(address));
        }

        /// <summary>
        /// Auto-stable flags come as one setter and one getter per parameter, all forwarded with
        /// this handheld's address.
        /// </summary>
        public void SetAmmoniumAutoStableEnabled(bool isEnabled)
        {
            CheckConnection();
            _handheldCommander.SetAmmoniumAutoStableEnabled(_deviceDescription.Address, isEnabled);
        }

        public void SetChlorideAutoStableEnabled(bool isEnabled)
        {
            CheckConnection();
            _handheldCommander.SetChlorideAutoStableEnabled(_deviceDescription.Address, isEnabled);
        }

        public void SetConductivityAutoStableEnabled(bool isEnabled)
        {
            CheckConnection();
            _handheldCommander.SetConductivityAutoStableEnabled(_deviceDescription.Address, isEnabled);
        }

        public void SetTemperatureAutoStableEnabled(bool isEnabled)
        {
            CheckConnection();
            _handheldCommander.SetTemperatureAutoStableEnabled(_deviceDescription.Address, isEnabled);
        }

        public void SetNitrateAutoStableEnabled(bool isEnabled)
        {
            CheckConnection();
            _handheldCommander.SetNitrateAutoStableEnabled(_deviceDescription.Address, isEnabled);
        }

        public void SetOdoAutoStableEnabled(bool isEnabled)
        {
            CheckConnection();
            _handheldCommander.SetOdoAutoStableEnabled(_deviceDescription.Address, isEnabled);
        }

        public void SetOrpAutoStableEnabled(bool isEnabled)
        {
            CheckConnection();
            _handheldCommander.SetOrpAutoStableEnabled(_deviceDescription.Address, isEnabled);
        }

        public void SetTurbidityAutoStableEnabled(bool isEnabled)
        {
            CheckConnection();
            _handheldCommander.SetTurbidityAutoStableEnabled(_deviceDescription.Address, isEnabled);
        }

        public void SetPhAutoStableEnabled(bool isEnabled)
        {
            CheckConnection();
            _handheldCommander.SetPhAutoStableEnabled(_deviceDescription.Address, isEnabled);
        }

        public bool GetIsAmmoniumAutoStableEnabled()
        {
            CheckConnection();
            return _handheldCommander.GetIsAmmoniumAutoStableEnabled(_deviceDescription.Address);
        }

        public bool GetIsChlorideAutoStableEnabled()
        {
            CheckConnection();
            return _handheldCommander.GetIsChlorideAutoStableEnabled(_deviceDescription.Address);
        }

        public bool GetIsConductivityAutoStableEnabled()
        {
            CheckConnection();
            return _handheldCommander.GetIsConductivityAutoStableEnabled(_deviceDescription.Address);
        }

        public bool GetIsTemperatureAutoStableEnabled()
        {
            CheckConnection();
            return _handheldCommander.GetIsTemperatureAutoStableEnabled(_deviceDescription.Address);
        }

        public bool GetIsNitrateAutoStableEnabled()
        {
            CheckConnection();
            return _handheldCommander.GetIsNitrateAutoStableEnabled(_deviceDescription.Address);
        }

        public bool GetIsOdoAutoStableEnabled()
        {
            CheckConnection();
            return _handheldCommander.GetIsOdoAutoStableEnabled(_deviceDescription.Address);
        }

        public bool GetIsOrpAutoStableEnabled()
        {
            CheckConnection();
            return _handheldCommander.GetIsOrpAutoStableEnabled(_deviceDescription.Address);
        }

        public bool GetIsTurbidityAutoStableEnabled()
        {
            CheckConnection();
            return _handheldCommander.GetIsTurbidityAutoStableEnabled(_deviceDescription.Address);
        }

        public bool GetIsPhAutoStableEnabled()
        {
            CheckConnection();
            return _handheldCommander.GetIsPhAutoStableEnabled(_deviceDescription.Address);
        }

        /// <summary>
        /// Deletes only within the data directory and returns TryDeleteFile's result.
        /// </summary>
        public bool DeleteFile(string fileName)
        {
            CheckConnection();
            return _handheldFileSystemService.TryDeleteFile(fileName, HandheldDirectory.Data);
        }

        /// <summary>
        /// Any exception is caught, including ConnectionDisabledException from the connection
        /// check, and an empty stream is returned instead. A failed read and an empty file
        /// therefore look the same to the caller. A null from OpenFile is passed on unchanged.
        /// </summary>
        public MemoryStream GetGlpFileAsMemoryStream(CancellationToken cancelationToken)
        {
            try
            {
                return GetFileAsMemoryStream(GlpFileName, cancelationToken);
            }
            catch{
                return new MemoryStream();
            }
        }

        /// <summary>
        /// Same catch-all handling as GetGlpFileAsMemoryStream, applied to the second GLP file.
        /// </summary>
        public MemoryStream GetGlp2FileAsMemoryStream(CancellationToken cancelationToken)
        {
            try
            {
                return GetFileAsMemoryStream(Glp2FileName, cancelationToken);
            }
            catch
            {
                return new MemoryStream();
            }
        }

        /// <summary>
        /// Reads from the data directory only. Exceptions propagate, and ParseStringListFile treats
        /// a null result as a missing file.
        /// </summary>
        public MemoryStream GetFileAsMemoryStream(string fileName, CancellationToken cancelationToken)
        {
            CheckConnection();
            return _handheldFileSystemService.OpenFile(fileName, HandheldDirectory.Data, cancelationToken);

        }

        public void SetAutoStableAudioEnabled(bool isEnabled)
        {
            this.CheckConnection();
            this._handheldCommander.SetAutoStableAudioEnabled(this._deviceDescription.Address, isEnabled);
        }

        public void SetContinuousMode(bool isEnabled)
        {
            this.CheckConnection();
            this._handheldCommander.SetContinuousMode(this._deviceDescription.Address, isEnabled);
        }

        public void SetSampleLoggingEnabled(bool isEnabled)
        {
            this.CheckConnection();
            this._handheldCommander.SetSampleLoggingEnabled(this._deviceDescription.Address, isEnabled);
        }

        /// <summary>
        /// The period is cast to ushort, so 0 to 65535 seconds pass intact; 70000 becomes 70000 -
        /// 65536 = 4464.
        /// </summary>
        public void SetSamplePeriod(int periodInSeconds)
        {
            this.CheckConnection();
            this._handheldCommander.SetSamplePeriod(this._deviceDescription.Address, (ushort)periodInSeconds);
        }

        /// <summary>
        /// The count is cast to byte, so 256 is sent as 0.
        /// </summary>
        public void SetSampleCount(int count)
        {
            this.CheckConnection();
            this._handheldCommander.SetSampleCount(this._deviceDescription.Address, (byte)count);
        }

        public bool GetAutoStableAudioEnabled()
        {
            this.CheckConnection();
            return this._handheldCommander.GetAutoStableAudioEnabled(this._deviceDescription.Address);
        }

        public bool GetContinousMode()
        {
            this.CheckConnection();
            return this._handheldCommander.GetContinuousMode(this._deviceDescription.Address);
        }

        public bool GetSampleLoggingEnabled()
        {
            this.CheckConnection();
            return this._handheldCommander.GetSampleLoggingEnabled(this._deviceDescription.Address);
        }

        public int GetSamplePeriod()
        {
            this.CheckConnection();
            return this._handheldCommander.GetSamplePeriod(this._deviceDescription.Address);
        }

        public int GetSampleCount()
        {
            this.CheckConnection();
            return this._handheldCommander.GetSampleCount(this._deviceDescription.Address);
        }

        /// <summary>
        /// Each parameter has a stability threshold and a stability type, set separately. The float
        /// value is passed with no range check here.
        /// </summary>
        public void SetAmmoniumStability(float value)
        {
            this.CheckConnection();
            this._handheldCommander.SetAmmoniumStability(this._deviceDescription.Address, value);

        }

        public void SetAmmoniumStabilityType(StabilityType stabilityType)
        {
            this.CheckConnection();
            this._handheldCommander.SetAmmoniumStabilityType(this._deviceDescription.Address, stabilityType);
        }

        public void SetChlorideStability(float value)
        {
            this.CheckConnection();
            this._handheldCommander.SetChlorideStability(this._deviceDescription.Address, value);

        }

        public void SetChlorideStabilityType(StabilityType stabilityType)
        {
            this.CheckConnection();
            this._handheldCommander.SetChlorideStabilityType(this._deviceDescription.Address, stabilityType);
        }

        public void SetConductivityStability(float value)
        {
            this.CheckConnection();
            this._handheldCommander.SetConductivityStability(this._deviceDescription.Address, value);

        }

        public void SetConductivityStabilityType(StabilityType stabilityType)
        {
            this.CheckConnection();
            this._handheldCommander.SetConductivityStabilityType(this._deviceDescription.Address, stabilityType);
        }

        public void SetTemperatureStability(float value)
        {
            this.CheckConnection();
            this._handheldCommander.SetTemperatureStability(this._deviceDescription.Address, value);

        }

        public void SetTemperatureStabilityType(StabilityType stabilityType)
        {
            this.CheckConnection();
            this._handheldCommander.SetTemperatureStabilityType(this._deviceDescription.Address, stabilityType);
        }

        public void SetNitrateStability(float value)
        {
            this.CheckConnection();
            this._handheldCommander.SetNitrateStability(this._deviceDescription.Address, value);

        }

        public void SetNitrateStabilityType(StabilityType stabilityType)
        {
            this.CheckConnection();
            this._handheldCommander.SetNitrateStabilityType(this._deviceDescription.Address, stabilityType);
        }

        public void SetOdoStability(float value)
        {
            this.CheckConnection();
            this._handheldCommander.SetOdoStability(this._deviceDescription.Address, value);

        }

        public void SetOdoStabilityType(StabilityType stabilityType)
        {
            this.CheckConnection();
            this._handheldCommander.SetOdoStabilityType(this._deviceDescription.Address, stabilityType);
        }

        public void SetOrpStability(float value)
        {
            this.CheckConnection();
            this._handheldCommander.SetOrpStability(this._deviceDescription.Address, value);

        }

        public void SetOrpStabilityType(StabilityType stabilityType)
        {
            this.CheckConnection();
            this._handheldCommander.SetOrpStabilityType(this._deviceDescription.Address, stabilityType);
        }

        public void SetPhStability(float value)
        {
            this.CheckConnection();
            this._handheldCommander.SetPhStability(this._deviceDescription.Address, value);

        }

        public void SetPhStabilityType(StabilityType stabilityType)
        {
            this.CheckConnection();
            this._handheldCommander.SetPhStabilityType(this._deviceDescription.Address, stabilityType);
        }

        public void SetTurbidityStability(float value)
        {
            this.CheckConnection();
            this._handheldCommander.SetTurbidityStability(this._deviceDescription.Address, value);

        }

        public void SetTurbidityStabilityType(StabilityType stabilityType)
        {
            this.CheckConnection();
            this._handheldCommander.SetTurbidityStabilityType(this._deviceDescription.Address, stabilityType);
        }

        /// <summary>
        /// The stability getters read the threshold and type back per parameter, in the same
        /// check-then-forward form.
        /// </summary>
        public float GetTurbidityStability()
        {
            this.CheckConnection();
            return this._handheldCommander.GetTurbidityStability(this._deviceDescription.Address);
        }

        public StabilityType GetTurbidityStabilityType()
        {
            this.CheckConnection();
            return this._handheldCommander.GetTurbidityStabilityType(this._deviceDescription.Address);
        }

        public float GetOdoStability()
        {
            this.CheckConnection();
            return this._handheldCommander.GetOdoStability(this._deviceDescription.Address);
        }

        public StabilityType GetOdoStabilityType()
        {
            this.CheckConnection();
            return this._handheldCommander.GetOdoStabilityType(this._deviceDescription.Address);
        }

        public float GetNitrateStability()
        {
            this.CheckConnection();
            return this._handheldCommander.GetNitrateStability(this._deviceDescription.Address);
        }

        public StabilityType GetNitrateStabilityType()
        {
            this.CheckConnection();
            return this._handheldCommander.GetNitrateStabilityType(this._deviceDescription.Address);
        }

        public float GetConductivityStability()
        {
            this.CheckConnection();
            return this._handheldCommander.GetConductivityStability(this._deviceDescription.Address);
        }

        public StabilityType GetConductivityStabilityType()
        {
            this.CheckConnection();
            return this._handheldCommander.GetConductivityStabilityType(this._deviceDescription.Address);
        }

        public float GetTemperatureStability()
        {
            this.CheckConnection();
            return this._handheldCommander.GetTemperatureStability(this._deviceDescription.Address);
        }

        public StabilityType GetTemperatureStabilityType()
        {
            this.CheckConnection();
            return this._handheldCommander.GetTemperatureStabilityType(this._deviceDescription.Address);
        }

        public float GetChlorideStability()
        {
            this.CheckConnection();
            return this._handheldCommander.GetChlorideStability(this._deviceDescription.Address);
        }

        public StabilityType GetChlorideStabilityType()
        {
            this.CheckConnection();
            return this._handheldCommander.GetChlorideStabilityType(this._deviceDescription.Address);
        }

        public float GetAmmoniumStability()
        {
            this.CheckConnection();
            return this._handheldCommander.GetAmmoniumStability(this._deviceDescription.Address);
        }

        /// <summary>
        /// Spells out the full enum name, which is the same type as the StabilityType alias
        /// declared at the top of the file.
        /// </summary>
        public Talrarel.ElroLin.Communication.Enums.StabilityType GetAmmoniumStabilityType()
        {
            this.CheckConnection();
            return this._handheldCommander.GetAmmoniumStabilityType(this._deviceDescription.Address);
        }

        public float GetOrpStability()
        {
            this.CheckConnection();
            return this._handheldCommander.GetOrpStability(this._deviceDescription.Address);
        }

        public StabilityType GetOrpStabilityType()
        {
            this.CheckConnection();
            return this._handheldCommander.GetOrpStabilityType(this._deviceDescription.Address);
        }

        public float GetPhStability()
        {
            this.CheckConnection();
            return this._handheldCommander.GetPhStability(this._deviceDescription.Address);
        }

        public StabilityType GetPhStabilityType()
        {
            this.CheckConnection();
            return this._handheldCommander.GetPhStabilityType(this._deviceDescription.Address);
        }

        public uint GetLanguageVersion()
        {
            this.CheckConnection();
            return this._handheldCommander.GetLanguageVersion(this._deviceDescription.Address);
        }

        /// <summary>
        /// Reads the handheld's current language version first (one more device call), then passes
        /// it with the directory and force flag to the language updater.
        /// </summary>
        public void UpdateLanguages(System.IO.DirectoryInfo languagesDirectory, bool forceUpdate = false)
        {
            this.CheckConnection();

            this._handheldLanguageUpdater.Update(this.GetLanguageVersion(), languagesDirectory, forceUpdate);
        }

        /// <summary>
        /// Uses the same .site substring filter as GetSites and tries to delete each match.
        /// TryDeleteFile results are ignored, so a file that fails to delete does not stop the
        /// loop.
        /// </summary>
        public void ClearAllSites()
        {
            var allFileNames = this._handheldFileSystemService.GetFileNames(HandheldDirectory.Sites);
            var siteFileNames = allFileNames.Where(x => x.Contains(".site")).ToList();

            foreach (var file in siteFileNames)
            {
                this._handheldFileSystemService.TryDeleteFile(file, HandheldDirectory.Sites);
            }
        }
    }
}
