namespace Talrarel.KorDss.Domain.Localization
{
    using Talrarel.Localization;

    /// <summary>
    /// Home screen translations implementation.
    /// </summary>
    public class HomeScreenTranslations : BaseTranslationService, IHomeScreenTranslations
    {
        /// <summary>
        /// Initializes a new instance of the HomeScreenTranslations class.
        /// </summary>
        /// <param name="localizationService">
        /// The localization service.
        /// </param>
        public HomeScreenTranslations(ILocalizationService localizationService)
            : base(localizationService)
        {
        }

        /// <summary>
        /// Gets the string representation of Empty.
        /// </summary>
        [DefaultTranslation("Empty")]
        public string Empty
        {
            // This is the label text "Empty". It is an ordinary translated entry and is not the
            // same as string.Empty.
            get { return this.TranslateProperty(() => this.Empty); }
        }

        /// <summary>
        /// Gets the string representation of HOMESCREEN
        /// </summary>
        [DefaultTranslation("HOME SCREEN")]
        public string HOMESCREEN
        {
            // The title is uppercased with invariant culture after translation, the same as GLP
            // VIEWER. The result is capitals regardless of how the translation is cased or which
            // locale the machine uses, and a null result from TranslateProperty would throw here.
            get { return this.TranslateProperty(() => this.HOMESCREEN).ToUpperInvariant(); }
        }

        /// <summary>
        /// Gets the string representation of UpdatingQcScore
        /// </summary>
        [DefaultTranslation("Updating QC Score")]
        public string UpdatingQcScore
        {
            get { return this.TranslateProperty(() => this.UpdatingQcScore); }
        }

        /// <summary>
        /// Gets the string representation of CancelDownload.
        /// </summary>
        [DefaultTranslation("Cancel download")]
        public string CancelDownload
        {
            get { return this.TranslateProperty(() => this.CancelDownload); }
        }

        /// <summary>
        /// Gets the string representation of Data.
        /// </summary>
        [DefaultTranslation("Data")]
        public string Data
        {
            get { return this.TranslateProperty(() => this.Data); }
        }

        #region DataLogging

        /// <summary>
        /// Gets the string representation of ViewSavedData.
        /// </summary>
        [DefaultTranslation("View Logged Data")]
        public string ViewSavedData
        {
            // The property name says "Saved", but the default text says "Logged". Only the name is
            // fixed by callers, so the wording can change freely.
            get { return this.TranslateProperty(() => this.ViewSavedData); }
        }

        /// <summary>
        /// Gets the string representation of ViewLiveData.
        /// </summary>
        [DefaultTranslation("View Live Data")]
        public string ViewLiveData
        {
            get { return this.TranslateProperty(() => this.ViewLiveData); }
        }

        #endregion DataLogging

        #region GLP

        /// <summary>
        /// Gets the string representation of GLP & Instruments.
        /// </summary>
        [DefaultTranslation("GLP & Instruments")]
        public string GLPAndInstruments
        {
            // The ampersand is a literal character in this string. If the text is used in XAML
            // markup rather than bound, it would need escaping there, but in a C# string it needs
            // none.
            get { return this.TranslateProperty(() => this.GLPAndInstruments); }
        }

        /// <summary>
        /// Gets the string representation of View GLP Data.
        /// </summary>
        [DefaultTranslation("View GLP Data")]
        public string ViewGlpData
        {
            get { return this.TranslateProperty(() => this.ViewGlpData); }
        }
        #endregion GLP

        /// <summary>
        /// Gets the string representation of CreateNewSite.
        /// </summary>
        [DefaultTranslation("Create New Site")]
        public string CreateNewSite
        {
            get { return this.TranslateProperty(() => this.CreateNewSite); }
        }

        /// <summary>
        /// Gets the string representation of ManageSites.
        /// </summary>
        [DefaultTranslation("Manage Sites")]
        public string ManageSites
        {
            get { return this.TranslateProperty(() => this.ManageSites); }
        }

        /// <summary>
        /// Gets the string representation of Support.
        /// </summary>
        [DefaultTranslation("Support")]
        public string Support
        {
            get { return this.TranslateProperty(() => this.Support); }
        }

        /// <summary>
        /// Gets the string representation of GetHelp.
        /// </summary>
        [DefaultTranslation("Get Help")]
        public string GetHelp
        {
            get { return this.TranslateProperty(() => this.GetHelp); }
        }

        /// <summary>
        /// Gets the string representation of OnlineSupport.
        /// </summary>
        [DefaultTranslation("VIEW ONLINE SUPPORT")]
        public string OnlineSupport
        {
            // This default is already written in capitals, but unlike the titles, the code does
            // not force it to uppercase. A translation keeps whatever casing it is given. View
            // Online Support further down is a separate, mixed-case entry.
            get { return this.TranslateProperty(() => this.OnlineSupport); }
        }

        /// <summary>
        /// Gets the string representation of Connect.
        /// </summary>
        [DefaultTranslation("Connect")]
        public string Connect
        {
            get { return this.TranslateProperty(() => this.Connect); }
        }

        /// <summary>
        /// Gets the string representation of InstrumentConnectionPanel.
        /// </summary>
        [DefaultTranslation("Instrument Connection Panel")]
        public string InstrumentConnectionPanel
        {
            get { return this.TranslateProperty(() => this.InstrumentConnectionPanel); }
        }

        /// <summary>
        /// Gets the string representation of Disconnect.
        /// </summary>
        [DefaultTranslation("Disconnect")]
        public string Disconnect
        {
            get { return this.TranslateProperty(() => this.Disconnect); }
        }

        /// <summary>
        /// Gets the string representation of UnitID.
        /// </summary>
        [DefaultTranslation("Unit ID")]
        public string UnitID
        {
            get { return this.TranslateProperty(() => this.UnitID); }
        }

        /// <summary>
        /// Gets the string representation of Name.
        /// </summary>
        [DefaultTranslation("Name")]
        public string Name
        {
            get { return this.TranslateProperty(() => this.Name); }
        }

        /// <summary>
        /// Gets the string representation of SerialNumber.
        /// </summary>
        [DefaultTranslation("Serial Number")]
        public string SerialNumber
        {
            get { return this.TranslateProperty(() => this.SerialNumber); }
        }

        /// <summary>
        /// Gets the string representation of Firmware.
        /// </summary>
        [DefaultTranslation("Firmware Version")]
        public string FirmwareVersion
        {
            get { return this.TranslateProperty(() => this.FirmwareVersion); }
        }

        /// <summary>
        /// Gets the string representation of Downloading.
        /// </summary>
        [DefaultTranslation("Downloading data from instrument")]
        public string Downloading
        {
            get { return this.TranslateProperty(() => this.Downloading); }
        }

        /// <summary>
        /// Gets the string representation of DownloadComplete.
        /// </summary>
        [DefaultTranslation("Download Complete")]
        public string DownloadComplete
        {
            get { return this.TranslateProperty(() => this.DownloadComplete); }
        }

        /// <summary>
        /// Gets the string representation of ClickHereToViewRecentlyDownloadedMeasurementData.
        /// </summary>
        [DefaultTranslation("View downloaded measurement data")]
        public string ClickHereToViewRecentlyDownloadedMeasurementData
        {
            get
            {
                // The getter uppercases the translation with invariant culture. The property name
                // says "click here", but the default text does not include those words.
                return this.TranslateProperty(() => this.ClickHereToViewRecentlyDownloadedMeasurementData)
                    .ToUpperInvariant();
            }
        }

        /// <summary>
        /// Gets the string representation of Timeout Error.
        /// </summary>
        [DefaultTranslation("Downloading of files from the handheld timed out")]
        public string TimeoutError
        {
            // The entry is named TimeoutError, but the text describes a handheld download timing
            // out. It is not a generic timeout message.
            get { return this.TranslateProperty(() => this.TimeoutError); }
        }

        /// <summary>
        /// Gets the string representation of StartDownloadFromDevice.
        /// </summary>
        [DefaultTranslation("Start Download from Device")]
        public string StartDownloadFromDevice
        {
            get { return this.TranslateProperty(() => this.StartDownloadFromDevice); }
        }

        /// <summary>
        /// Gets the string representation of WhatDoYouWantToDo.
        /// </summary>
        [DefaultTranslation("What do you want to do?")]
        public string WhatDoYouWantToDo
        {
            get { return this.TranslateProperty(() => this.WhatDoYouWantToDo); }
        }

        /// <summary>
        /// Gets the string representation of PleaseWaitWhileTheDeviceListIsRefreshed.
        /// </summary>
        [DefaultTranslation("Please wait while the device list is refreshed")]
        public string PleaseWaitWhileTheDeviceListIsRefreshed
        {
            // This is a waiting message with no trailing punctuation, unlike "What do you want to
            // do?".
            get { return this.TranslateProperty(() => this.PleaseWaitWhileTheDeviceListIsRefreshed); }
        }

        /// <summary>
        /// Gets the string representation of NoInstrumentsAvailable.
        /// </summary>
        [DefaultTranslation("No instruments available")]
        public string NoInstrumentsAvailable
        {
            get { return this.TranslateProperty(() => this.NoInstrumentsAvailable); }
        }

        /// <summary>
        /// Gets the string representation of HandheldName.
        /// </summary>
        [DefaultTranslation("Handheld Name")]
        public string HandheldName
        {
            get { return this.TranslateProperty(() => this.HandheldName); }
        }

        /// <summary>
        /// Gets the string representation of ConnectionStatus.
        /// </summary>
        [DefaultTranslation("Connection Status")]
        public string ConnectionStatus
        {
            get { return this.TranslateProperty(() => this.ConnectionStatus); }
        }

        /// <summary>
        /// Gets the string representation of ViewSavedMeasurementData.
        /// </summary>
        [DefaultTranslation("View Logged Measurement Data")]
        public string ViewSavedMeasurementData
        {
            // The same Saved/Logged naming split as ViewSavedData. The two are separate entries,
            // so their translations may differ.
            get { return this.TranslateProperty(() => this.ViewSavedMeasurementData); }
        }

        /// <summary>
        /// Gets the string representation of ConfigureInstrument.
        /// </summary>
        [DefaultTranslation("Configure Instrument")]
        public string ConfigureInstrument
        {
            get { return this.TranslateProperty(() => this.ConfigureInstrument); }
        }

        /// <summary>
        /// Gets the string representation of ViewOnlineSupport.
        /// </summary>
        [DefaultTranslation("View Online Support")]
        public string ViewOnlineSupport
        {
            get { return this.TranslateProperty(() => this.ViewOnlineSupport); }
        }

        /// <summary>
        /// Gets the string representation of Status.
        /// </summary>
        [DefaultTranslation("Status:")]
        public string Status
        {
            // The default ends in a colon, so a caller placing a value after it supplies only the
            // spacing.
            get { return this.TranslateProperty(() => this.Status); }
        }

        /// <summary>
        /// Gets the string representation of User Manual Not Found.
        /// </summary>
        [DefaultTranslation("User manual not found")]
        public string UserManualNotFound
        {
            get { return this.TranslateProperty(() => this.UserManualNotFound); }
        }

        /// <summary>
        /// Gets the string representation of The User Manual Cannot Be Located.
        /// </summary>
        [DefaultTranslation("The user manual cannot be located")]
        public string TheUserManualCannotBeLocated
        {
            // This is the message body for the User manual not found title. The two are separate
            // entries, so the title and the body can be translated independently.
            get { return this.TranslateProperty(() => this.TheUserManualCannotBeLocated); }
        }

        /// <summary>
        /// Gets the string representation of Connected.
        /// </summary>
        [DefaultTranslation("Connected")]
        public string Connected
        {
            get { return this.TranslateProperty(() => this.Connected); }
        }

        /// <summary>
        /// Gets the string representation of Disconnected.
        /// </summary>
        [DefaultTranslation("Disconnected")]
        public string Disconnected
        {
            // Connected and Disconnected are separate from the Connect and Disconnect actions, so
            // languages can keep the state wording and the action wording distinct.
            get { return this.TranslateProperty(() => this.Disconnected); }
        }
    }
}
