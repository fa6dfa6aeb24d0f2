/*
 * Keeps one settings object in memory, loads it from and saves it through an ISettingsPersister,
 * and exposes each stored value as a typed property that raises a change notification when set.
 * Enum-typed settings are stored as strings holding the enum member name: setters convert with
 * Enum.GetName, and getters convert back through GetEnumValue by matching names. The constructor
 * calls Load at once, so the persister must be able to supply settings during construction.
 * Setters change only the in-memory object; nothing reaches the persister until Save is called,
 * which then raises SettingsSavedEvent.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Enums.Units;

namespace Talrarel.KorDss.Shell.Settings
{
    /// <summary>
    /// One instance serves every listed interface, and all of them read and write the same
    /// _korDssSettings object, so a value changed through any one interface is seen at once through
    /// the others.
    /// </summary>
    internal sealed class SettingsManager : NotifyPropertyChangedBase, ISettingsManager, INotifyPropertyChanged, ICurrentLanguageSettingProvider, ISaveNotifier, ILicenseKeySettingManager, ISettingsSaveLoader, IAutomaticUpdateEnabledSettingProvider, IExportDirectorySettingProvider
    {
        /// <summary>
        /// Used only by Load and Save; it is not null-checked, so a null persister fails with a
        /// NullReferenceException inside the constructor's call to Load.
        /// </summary>
        private readonly ISettingsPersister _settingsPersister;
        /// <summary>
        /// Replaced as a whole on every Load and read directly by every property; if the
        /// persister's Load returns null, each later getter or setter throws a
        /// NullReferenceException.
        /// </summary>
        private KorDssSettings _korDssSettings;
        /// <summary>
        /// Raised only after a Save, with this manager as the sender; Load and property setters
        /// never raise it.
        /// </summary>
        public event SettingsSavedEventHandler SettingsSavedEvent;

        /// <summary>
        /// Settings are loaded immediately, so the properties are readable as soon as construction
        /// returns.
        /// </summary>
        public SettingsManager(ISettingsPersister settingsPersister)
        {
            _settingsPersister = settingsPersister;
            Load();
        }

        /// <summary>
        /// If the persister's Save throws, the exception propagates and SettingsSavedEvent is not
        /// raised, so subscribers are told only about writes that returned normally.
        /// </summary>
        public void Save()
        {
            _settingsPersister.Save(_korDssSettings);
            // With no subscribers the event is null, and raising it unchecked would throw a
            // NullReferenceException.
            if(SettingsSavedEvent != null)
            {
                SettingsSavedEvent(this);
            }
        }

        /// <summary>
        /// Discards any unsaved in-memory changes, because the object they were made on is replaced
        /// by a fresh one from the persister.
        /// </summary>
        public void Load()
        {
            // Assigned before any notification is raised, so a handler that reads a property back
            // sees the newly loaded value rather than the old one.
            _korDssSettings = _settingsPersister.Load();
            // The reflected list covers every public property SettingsManager exposes, so a newly
            // added property is notified here without being listed by hand. During construction no
            // handler can be attached yet, so these notifications only reach listeners on later
            // calls.
            var properties = typeof (SettingsManager).GetProperties().ToList();
            foreach (PropertyInfo propertyInfo in properties)
            {
                RaisePropertyChangedEvent(propertyInfo.Name);
            }
        }

        /// <summary>
        /// Returns the first value of T whose member name equals name exactly, compared
        /// case-sensitively. First throws an InvalidOperationException when nothing matches, for
        /// example when name is null, empty, differs only in letter case, or was written under an
        /// enum member that has since been renamed. If T is not an enum, Enum.GetValues throws an
        /// ArgumentException.
        /// </summary>
        private T GetEnumValue<T>(string name)
        {
            var enumType = typeof(T);
            // Enum.GetName returns a single name per numeric value, so if two members share a
            // value, a string stored under the other alias never matches and the lookup throws.
            return  Enum.GetValues(enumType).OfType <T>().First(value => Enum.GetName(enumType, value) == name);
        }

        /// <summary>
        /// Each setter writes straight into the in-memory object and raises a notification, even
        /// when the new value equals the old one; the change survives a restart only after Save.
        /// </summary>
        public bool EnableAutomaticUpdate
        {
            get { return _korDssSettings.EnableAutomaticUpdate; }
            set
            {
                _korDssSettings.EnableAutomaticUpdate = value; 
                RaisePropertyChangedEvent(() => EnableAutomaticUpdate);
            }
        }

        /// <summary>
        /// The public name differs from the stored field IsAutomaticSyncPcTimeToHandheldEnabled, so
        /// a rename must be made on each side separately.
        /// </summary>
        public bool EnableAutomaticSyncPcTimeToHandheld
        {
            get { return _korDssSettings.IsAutomaticSyncPcTimeToHandheldEnabled; }
            set
            {
                _korDssSettings.IsAutomaticSyncPcTimeToHandheldEnabled = value;
                RaisePropertyChangedEvent(() => EnableAutomaticSyncPcTimeToHandheld);
            }
        }

        public bool EnableAutomaticHHConnection
        {
            get { return _korDssSettings.EnableAutomaticHHConnection; }
            set
            {
                _korDssSettings.EnableAutomaticHHConnection = value;
                RaisePropertyChangedEvent(() => EnableAutomaticHHConnection);
            }
        }

        /// <summary>
        /// Backed by the stored field IsSyncGlpEnabled, whose name differs from the property's.
        /// </summary>
        public bool EnableSyncGLP
        {
            get { return _korDssSettings.IsSyncGlpEnabled; }
            set
            {
                _korDssSettings.IsSyncGlpEnabled = value;
                RaisePropertyChangedEvent(() => EnableSyncGLP);
            }
        }

        /// <summary>
        /// Backed by IsSyncMeasurementDataEnabled; the property and the stored field are named
        /// differently.
        /// </summary>
        public bool EnableSyncMeasurementData
        {
            get { return _korDssSettings.IsSyncMeasurementDataEnabled; }
            set
            {
                _korDssSettings.IsSyncMeasurementDataEnabled = value;
                RaisePropertyChangedEvent(() => EnableSyncMeasurementData);
            }
        }

        public bool EnableMeasurementDataDeletion
        {
            get { return _korDssSettings.EnableMeasurementDataDeletion; }
            set
            {
                _korDssSettings.EnableMeasurementDataDeletion = value;
                RaisePropertyChangedEvent(() => EnableMeasurementDataDeletion);
            }
        }

        /// <summary>
        /// The getter parses the stored name on every read instead of caching it. Setting a member
        /// stores its name string, and reading it back scans the HourFormat values in order and
        /// returns the one whose name matches.
        /// </summary>
        public HourFormat HourFormat
        {
            get { return GetEnumValue<HourFormat>(_korDssSettings.HourFormat); }
            set
            {
                // Enum.GetName returns null for a numeric value that is not a defined member, such
                // as an arbitrary int cast to HourFormat; null is then stored, and the next read
                // throws inside GetEnumValue.
                _korDssSettings.HourFormat = Enum.GetName(typeof(HourFormat), value);
                RaisePropertyChangedEvent(() => HourFormat);
            }
        }

        /// <summary>
        /// Stored as the enum member's name, so renaming a CsvDelimiter member makes previously
        /// saved settings unreadable through this getter until the value is set again.
        /// </summary>
        public CsvDelimiter CsvDelimiter
        {
            get { return GetEnumValue<CsvDelimiter>(_korDssSettings.CsvDelimiter); }
            set
            {
                _korDssSettings.CsvDelimiter = Enum.GetName(typeof(CsvDelimiter), value);
                RaisePropertyChangedEvent(() => CsvDelimiter);
            }
        }

        /// <summary>
        /// Stored exactly as given, with no check that the directory exists; null and empty strings
        /// are accepted.
        /// </summary>
        public string ExportDirectory
        {
            get { return _korDssSettings.ExportDirectory; }
            set
            {
                _korDssSettings.ExportDirectory = value;
                RaisePropertyChangedEvent(() => ExportDirectory);
            }
        }

        /// <summary>
        /// Any string is accepted and stored without validation.
        /// </summary>
        public string CurrentLanguage
        {
            get { return _korDssSettings.CurrentLanguage; }
            set
            {
                _korDssSettings.CurrentLanguage = value;
                RaisePropertyChangedEvent(() => CurrentLanguage);
            }
        }

        /// <summary>
        /// A plain flag kept beside CurrentLanguage; the two are stored independently, and this
        /// class does not make either one override the other.
        /// </summary>
        public bool UseOsSetCulture
        {
            get { return _korDssSettings.UseOsSetCulture; }
            set
            {
                _korDssSettings.UseOsSetCulture = value;
                RaisePropertyChangedEvent(() => UseOsSetCulture);
            }
        }

        public bool IsBarometerDataEnabled
        {
            get { return _korDssSettings.IsBarometerDataEnabled; }
            set
            {
                _korDssSettings.IsBarometerDataEnabled = value;
                RaisePropertyChangedEvent(() => IsBarometerDataEnabled);
            }
        }

        /// <summary>
        /// Read and written with the same name-based round trip as HourFormat, using
        /// BarometerUnits.
        /// </summary>
        public BarometerUnits BarometerUnit
        {
            get { return GetEnumValue<BarometerUnits>(_korDssSettings.BarometerUnit); }
            set
            {
                _korDssSettings.BarometerUnit = Enum.GetName(typeof(BarometerUnits), value);
                RaisePropertyChangedEvent(() => BarometerUnit);
            }
        }

        public bool IsConductivityDataEnabled
        {
            get { return _korDssSettings.IsConductivityDataEnabled; }
            set
            {
                _korDssSettings.IsConductivityDataEnabled = value;
                RaisePropertyChangedEvent(() => IsConductivityDataEnabled);
            }
        }

        /// <summary>
        /// ConductivityUnit, SpecificConductivityUnit and NlfConductivityUnit all use
        /// ConductivityUnits but are stored in three separate fields, so setting one leaves the
        /// other two unchanged.
        /// </summary>
        public ConductivityUnits ConductivityUnit
        {
            get { return GetEnumValue<ConductivityUnits>(_korDssSettings.ConductivityUnit); }
            set
            {
                _korDssSettings.ConductivityUnit = Enum.GetName(typeof(ConductivityUnits), value);
                RaisePropertyChangedEvent(() => ConductivityUnit);
            }
        }

        public bool IsSpecificConductivityDataEnabled
        {
            get { return _korDssSettings.IsSpecificConductivityDataEnabled; }
            set
            {
                _korDssSettings.IsSpecificConductivityDataEnabled = value;
                RaisePropertyChangedEvent(() => IsSpecificConductivityDataEnabled);
            }
        }

        /// <summary>
        /// Stored apart from ConductivityUnit even though both share ConductivityUnits.
        /// </summary>
        public ConductivityUnits SpecificConductivityUnit
        {
            get { return GetEnumValue<ConductivityUnits>(_korDssSettings.SpecificConductivityUnit); }
            set
            {
                _korDssSettings.SpecificConductivityUnit = Enum.GetName(typeof(ConductivityUnits), value);
                RaisePropertyChangedEvent(() => SpecificConductivityUnit);
            }
        }

        public bool IsNlfConductivityDataEnabled
        {
            get { return _korDssSettings.IsNlfConductivityDataEnabled; }
            set
            {
                _korDssSettings.IsNlfConductivityDataEnabled = value;
                RaisePropertyChangedEvent(() => IsNlfConductivityDataEnabled);
            }
        }

        /// <summary>
        /// A third independent conductivity unit; it notifies only its own property name.
        /// </summary>
        public ConductivityUnits NlfConductivityUnit
        {
            get { return GetEnumValue<ConductivityUnits>(_korDssSettings.NlfConductivityUnit); }
            set
            {
                _korDssSettings.NlfConductivityUnit = Enum.GetName(typeof(ConductivityUnits), value);
                RaisePropertyChangedEvent(() => NlfConductivityUnit);
            }
        }

        public bool IsTdsDataEnabled
        {
            get { return _korDssSettings.IsTdsDataEnabled; }
            set
            {
                _korDssSettings.IsTdsDataEnabled = value;
                RaisePropertyChangedEvent(() => IsTdsDataEnabled);
            }
        }

        /// <summary>
        /// Name-based round trip through TdsUnits; a stored name that is not a TdsUnits member
        /// throws on read.
        /// </summary>
        public TdsUnits TdsUnit
        {
            get { return GetEnumValue<TdsUnits>(_korDssSettings.TdsUnit); }
            set
            {
                _korDssSettings.TdsUnit = Enum.GetName(typeof(TdsUnits), value);
                RaisePropertyChangedEvent(() => TdsUnit);
            }
        }

        public bool IsSalinityDataEnabled
        {
            get { return _korDssSettings.IsSalinityDataEnabled; }
            set
            {
                _korDssSettings.IsSalinityDataEnabled = value;
                RaisePropertyChangedEvent(() => IsSalinityDataEnabled);
            }
        }

        public SalinityUnits SalinityUnit
        {
            get { return GetEnumValue<SalinityUnits>(_korDssSettings.SalinityUnit); }
            set
            {
                _korDssSettings.SalinityUnit = Enum.GetName(typeof(SalinityUnits), value);
                RaisePropertyChangedEvent(() => SalinityUnit);
            }
        }

        /// <summary>
        /// IsSigmaEnabled and IsSigmaTEnabled are separate stored flags that this class sets and
        /// reads independently.
        /// </summary>
        public bool IsSigmaEnabled
        {
            get { return _korDssSettings.IsSigmaEnabled; }
            set
            {
                _korDssSettings.IsSigmaEnabled = value;
                RaisePropertyChangedEvent(() => IsSigmaEnabled);
            }
        }

        public bool IsSigmaTEnabled
        {
            get { return _korDssSettings.IsSigmaTEnabled; }
            set
            {
                _korDssSettings.IsSigmaTEnabled = value;
                RaisePropertyChangedEvent(() => IsSigmaTEnabled);
            }
        }

        public bool IsCondResistanceOhmEnabled
        {
            get { return _korDssSettings.IsCondResistanceOhmEnabled; }
            set
            {
                _korDssSettings.IsCondResistanceOhmEnabled = value;
                RaisePropertyChangedEvent(() => IsCondResistanceOhmEnabled);
            }
        }

        public bool IsDepthDataEnabled
        {
            get { return _korDssSettings.IsDepthDataEnabled; }
            set
            {
                _korDssSettings.IsDepthDataEnabled = value;
                RaisePropertyChangedEvent(() => IsDepthDataEnabled);
            }
        }

        /// <summary>
        /// DepthUnit, VerticalPositionUnit and AltitudeUnit share DistanceUnits but each has its
        /// own stored field.
        /// </summary>
        public DistanceUnits DepthUnit
        {
            get { return GetEnumValue<DistanceUnits>(_korDssSettings.DepthUnit); }
            set
            {
                _korDssSettings.DepthUnit = Enum.GetName(typeof(DistanceUnits), value);
                RaisePropertyChangedEvent(() => DepthUnit);
            }
        }

        public bool IsVerticalPositionDataEnabled
        {
            get { return _korDssSettings.IsVerticalPositionDataEnabled; }
            set
            {
                _korDssSettings.IsVerticalPositionDataEnabled = value;
                RaisePropertyChangedEvent(() => IsVerticalPositionDataEnabled);
            }
        }

        /// <summary>
        /// Independent of DepthUnit; changing one distance unit does not change the others.
        /// </summary>
        public DistanceUnits VerticalPositionUnit
        {
            get { return GetEnumValue<DistanceUnits>(_korDssSettings.VerticalPositionUnit); }
            set
            {
                _korDssSettings.VerticalPositionUnit = Enum.GetName(typeof(DistanceUnits), value);
                RaisePropertyChangedEvent(() => VerticalPositionUnit);
            }
        }

        /// <summary>
        /// A flag with no paired unit property in this class.
        /// </summary>
        public bool IsGpsDataEnabled
        {
            get { return _korDssSettings.IsGpsDataEnabled; }
            set
            {
                _korDssSettings.IsGpsDataEnabled = value;
                RaisePropertyChangedEvent(() => IsGpsDataEnabled);
            }
        }

        public bool IsAltitudeDataEnabled
        {
            get { return _korDssSettings.IsAltitudeDataEnabled; }
            set
            {
                _korDssSettings.IsAltitudeDataEnabled = value;
                RaisePropertyChangedEvent(() => IsAltitudeDataEnabled);
            }
        }

        /// <summary>
        /// The third DistanceUnits setting, stored separately from depth and vertical position.
        /// </summary>
        public DistanceUnits AltitudeUnit
        {
            get { return GetEnumValue<DistanceUnits>(_korDssSettings.AltitudeUnit); }
            set
            {
                _korDssSettings.AltitudeUnit = Enum.GetName(typeof(DistanceUnits), value);
                RaisePropertyChangedEvent(() => AltitudeUnit);
            }
        }

        /// <summary>
        /// The ISE flags that follow each map to a stored field of the same name, and every one is
        /// set and read independently.
        /// </summary>
        public bool IsISENH4mgLEnabled
        {
            get { return _korDssSettings.IsISENH4mgLEnabled; }
            set
            {
                _korDssSettings.IsISENH4mgLEnabled = value;
                RaisePropertyChangedEvent(() => IsISENH4mgLEnabled);
            }
        }

        public bool IsISENH4mVEnabled
        {
            get { return _korDssSettings.IsISENH4mVEnabled; }
            set
            {
                _korDssSettings.IsISENH4mVEnabled = value;
                RaisePropertyChangedEvent(() => IsISENH4mVEnabled);
            }
        }

        public bool IsISENH3mgLEnabled
        {
            get { return _korDssSettings.IsISENH3mgLEnabled; }
            set
            {
                _korDssSettings.IsISENH3mgLEnabled = value;
                RaisePropertyChangedEvent(() => IsISENH3mgLEnabled);
            }
        }

        public bool IsISENO3mgLEnabled
        {
            get { return _korDssSettings.IsISENO3mgLEnabled; }
            set
            {
                _korDssSettings.IsISENO3mgLEnabled = value;
                RaisePropertyChangedEvent(() => IsISENO3mgLEnabled);
            }
        }

        public bool IsISENO3mVEnabled
        {
            get { return _korDssSettings.IsISENO3mVEnabled; }
            set
            {
                _korDssSettings.IsISENO3mVEnabled = value;
                RaisePropertyChangedEvent(() => IsISENO3mVEnabled);
            }
        }

        public bool IsISECLmgLEnabled
        {
            get { return _korDssSettings.IsISECLmgLEnabled; }
            set
            {
                _korDssSettings.IsISECLmgLEnabled = value;
                RaisePropertyChangedEvent(() => IsISECLmgLEnabled);
            }
        }

        public bool IsISECLmVEnabled
        {
            get { return _korDssSettings.IsISECLmVEnabled; }
            set
            {
                _korDssSettings.IsISECLmVEnabled = value;
                RaisePropertyChangedEvent(() => IsISECLmVEnabled);
            }
        }

        /// <summary>
        /// Each of the ODO flags that follow is stored and notified separately; none is derived
        /// from another.
        /// </summary>
        public bool IsODOSatEnabled
        {
            get { return _korDssSettings.IsODOSatEnabled; }
            set
            {
                _korDssSettings.IsODOSatEnabled = value;
                RaisePropertyChangedEvent(() => IsODOSatEnabled);
            }
        }

        public bool IsODOmgLEnabled
        {
            get { return _korDssSettings.IsODOmgLEnabled; }
            set
            {
                _korDssSettings.IsODOmgLEnabled = value;
                RaisePropertyChangedEvent(() => IsODOmgLEnabled);
            }
        }

        public bool IsODOLocalEnabled
        {
            get { return _korDssSettings.IsODOLocalEnabled; }
            set
            {
                _korDssSettings.IsODOLocalEnabled = value;
                RaisePropertyChangedEvent(() => IsODOLocalEnabled);
            }
        }

        public bool IsODOLocalBEnabled
        {
            get { return _korDssSettings.IsODOLocalBEnabled; }
            set
            {
                _korDssSettings.IsODOLocalBEnabled = value;
                RaisePropertyChangedEvent(() => IsODOLocalBEnabled);
            }
        }

        public bool IsODOPpmEnabled
        {
            get { return _korDssSettings.IsODOPpmEnabled; }
            set
            {
                _korDssSettings.IsODOPpmEnabled = value;
                RaisePropertyChangedEvent(() => IsODOPpmEnabled);
            }
        }

        /// <summary>
        /// IsORPmVEnabled and IsORPmVRawEnabled are distinct stored flags.
        /// </summary>
        public bool IsORPmVEnabled
        {
            get { return _korDssSettings.IsORPmVEnabled; }
            set
            {
                _korDssSettings.IsORPmVEnabled = value;
                RaisePropertyChangedEvent(() => IsORPmVEnabled);
            }
        }

        public bool IsORPmVRawEnabled
        {
            get { return _korDssSettings.IsORPmVRawEnabled; }
            set
            {
                _korDssSettings.IsORPmVRawEnabled = value;
                RaisePropertyChangedEvent(() => IsORPmVRawEnabled);
            }
        }

        public bool IsAbsolutePressureDataEnabled
        {
            get { return _korDssSettings.IsAbsolutePressureDataEnabled; }
            set
            {
                _korDssSettings.IsAbsolutePressureDataEnabled = value;
                RaisePropertyChangedEvent(() => IsAbsolutePressureDataEnabled);
            }
        }

        /// <summary>
        /// Uses its own enum, AbsolutePressureUnits, which is separate from the GaugePressureUnits
        /// used below.
        /// </summary>
        public AbsolutePressureUnits AbsolutePressureUnit
        {
            get { return GetEnumValue<AbsolutePressureUnits>(_korDssSettings.AbsolutePressureUnit); }
            set
            {
                _korDssSettings.AbsolutePressureUnit = Enum.GetName(typeof(AbsolutePressureUnits), value);
                RaisePropertyChangedEvent(() => AbsolutePressureUnit);
            }
        }

        public bool IsGaugePressureDataEnabled
        {
            get { return _korDssSettings.IsGaugePressureDataEnabled; }
            set
            {
                _korDssSettings.IsGaugePressureDataEnabled = value;
                RaisePropertyChangedEvent(() => IsGaugePressureDataEnabled);
            }
        }

        /// <summary>
        /// Stored under GaugePressureUnit and parsed with GaugePressureUnits, independent of the
        /// absolute pressure unit.
        /// </summary>
        public GaugePressureUnits GaugePressureUnit
        {
            get { return GetEnumValue<GaugePressureUnits>(_korDssSettings.GaugePressureUnit); }
            set
            {
                _korDssSettings.GaugePressureUnit = Enum.GetName(typeof(GaugePressureUnits), value);
                RaisePropertyChangedEvent(() => GaugePressureUnit);
            }
        }

        /// <summary>
        /// IspHDataEnabled and IspHmVDataEnabled are separate stored flags.
        /// </summary>
        public bool IspHDataEnabled
        {
            get { return _korDssSettings.IspHDataEnabled; }
            set
            {
                _korDssSettings.IspHDataEnabled = value;
                RaisePropertyChangedEvent(() => IspHDataEnabled);
            }
        }

        public bool IspHmVDataEnabled
        {
            get { return _korDssSettings.IspHmVDataEnabled; }
            set
            {
                _korDssSettings.IspHmVDataEnabled = value;
                RaisePropertyChangedEvent(() => IspHmVDataEnabled);
            }
        }

        public bool IsTemperatureDataEnabled
        {
            get { return _korDssSettings.IsTemperatureDataEnabled; }
            set
            {
                _korDssSettings.IsTemperatureDataEnabled = value;
                RaisePropertyChangedEvent(() => IsTemperatureDataEnabled);
            }
        }

        /// <summary>
        /// Name-based round trip through TemperatureUnits, with the same throwing behaviour on an
        /// unmatched stored name.
        /// </summary>
        public TemperatureUnits TemperatureUnit
        {
            get { return GetEnumValue<TemperatureUnits>(_korDssSettings.TemperatureUnit); }
            set
            {
                _korDssSettings.TemperatureUnit = Enum.GetName(typeof(TemperatureUnits), value);
                RaisePropertyChangedEvent(() => TemperatureUnit);
            }
        }

        public bool IsTurbidityDataEnabled
        {
            get { return _korDssSettings.IsTurbidityDataEnabled; }
            set
            {
                _korDssSettings.IsTurbidityDataEnabled = value;
                RaisePropertyChangedEvent(() => IsTurbidityDataEnabled);
            }
        }

        /// <summary>
        /// Follows the same enum-name storage; IsRawTurbidityDataEnabled below has no unit of its
        /// own.
        /// </summary>
        public TurbidityUnits TurbidityUnit
        {
            get { return GetEnumValue<TurbidityUnits>(_korDssSettings.TurbidityUnit); }
            set
            {
                _korDssSettings.TurbidityUnit = Enum.GetName(typeof(TurbidityUnits), value);
                RaisePropertyChangedEvent(() => TurbidityUnit);
            }
        }

        public bool IsRawTurbidityDataEnabled
        {
            get { return _korDssSettings.IsRawTurbidityDataEnabled; }
            set
            {
                _korDssSettings.IsRawTurbidityDataEnabled = value;
                RaisePropertyChangedEvent(() => IsRawTurbidityDataEnabled);
            }
        }

        public bool IsTSSDataEnabled
        {
            get { return _korDssSettings.IsTSSDataEnabled; }
            set
            {
                _korDssSettings.IsTSSDataEnabled = value;
                RaisePropertyChangedEvent(() => IsTSSDataEnabled);
            }
        }

        /// <summary>
        /// The property and stored field are both named TSSUnit while the enum is
        /// TotalSuspendedSolidsUnits, so the name passed to Enum.GetName must be that enum type.
        /// </summary>
        public TotalSuspendedSolidsUnits TSSUnit
        {
            get { return GetEnumValue<TotalSuspendedSolidsUnits>(_korDssSettings.TSSUnit); }
            set
            {
                _korDssSettings.TSSUnit = Enum.GetName(typeof(TotalSuspendedSolidsUnits), value);
                RaisePropertyChangedEvent(() => TSSUnit);
            }
        }

        /// <summary>
        /// Kept in the same settings object as everything else, so it is written out by the
        /// persister on the next Save along with all other values; no format check is made here.
        /// </summary>
        public string LicenseKey
        {
            get
            {
                return _korDssSettings.LicenseKey;
            }
            set
            {
                _korDssSettings.LicenseKey = value;
                RaisePropertyChangedEvent(() => LicenseKey);
            }
        }

        /// <summary>
        /// Backed by IsFirstTimeStartup; a change stays in memory only, and a Load or restart
        /// before Save brings back the previously stored value.
        /// </summary>
        public bool FirstTimeStartup
        {
            get
            {
                return _korDssSettings.IsFirstTimeStartup;
            }
            set
            {
                _korDssSettings.IsFirstTimeStartup = value;
                RaisePropertyChangedEvent(() => FirstTimeStartup);
            }
        }
    }
}
