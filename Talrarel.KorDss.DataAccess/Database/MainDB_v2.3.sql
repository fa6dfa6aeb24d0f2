-- Rebuild MainDB_v2.3.db.original from this file (run in this folder):
-- rm -f MainDB_v2.3.db.original && python3 -c "import sqlite3; c = sqlite3.connect('MainDB_v2.3.db.original'); c.executescript(open('MainDB_v2.3.sql').read()); c.close()"
--
-- The empty database KorDSS starts from. PreSplashStartupService copies MainDB_v2.3.db.original
-- from beside the executable into the data folder; no code creates these tables.
-- Tables and columns are those of the fluent maps in src/Mappings, named and typed as
-- FluentNHibernate 3.5 with NHibernate 5.7's SQLiteDialect names them: table = entity class
-- unless Table(...) is given; Id column = the Id member; References(x => x.Foo) = "Foo_id";
-- HasMany key = the References column pointing back when there is one, else "<Owner>_id";
-- HasManyToMany table = "<Child>To<Owner>"; enums as their name (TEXT) unless CustomType<int>();
-- bool and int as INTEGER, float as REAL, DateTime (TimestampConvention) as TEXT.
-- The schema is already migrated: CalPointEntity has Method, SensorValueStr, Gain, CellConst,
-- PreCalValue and CalOffset and HandheldConfigEntity has AveragingMode, so DbMigrator leaves it
-- alone. The ALTER TABLEs in DbMigrator are for databases made by older releases.
-- No rows: nothing in the program expects a row to be present.

BEGIN TRANSACTION;

-- GLP (calibration) records ------------------------------------------------------------------

CREATE TABLE SondeTypeEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    SondeID TEXT,
    SerialNumber TEXT,
    AddressStr TEXT,
    VirtualDeleted INTEGER
);

CREATE TABLE SensorTypeEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    AddressStr TEXT,
    SerialNumber TEXT,
    Probe INTEGER,
    VirtualDeleted INTEGER,
    SondeTypeEntity_id INTEGER REFERENCES SondeTypeEntity (Id)
);

-- SensorTypeEntity.SensorParams: one row per ParamCode, stored as its integer value.
CREATE TABLE ObjectEnumTable (
    SensorTypeEntity_id INTEGER NOT NULL REFERENCES SensorTypeEntity (Id),
    EnumValueColumn INTEGER
);

CREATE TABLE CalibrationInfoEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    VirtualDeleted INTEGER,
    CalStatus INTEGER,
    CalParm INTEGER,
    CalibratorName TEXT,
    SensorFirmwareVersion TEXT,
    HandheldFirmwareVersion TEXT,
    HandheldSerialNumber TEXT,
    RecordCreationDate TEXT,
    _sensorCalDateTime TEXT,
    ProbeType INTEGER,
    SensorTypeEntity_id INTEGER REFERENCES SensorTypeEntity (Id)
);

-- CalInfoEntity_id is both CalPointEntity.CalInfoEntity and the key of
-- CalibrationInfoEntity.CalPointList (FluentNHibernate pairs the HasMany with the References).
CREATE TABLE CalPointEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    VirtualDeleted INTEGER,
    CalInfoEntity_id INTEGER REFERENCES CalibrationInfoEntity (Id),
    SensorValueStr TEXT,
    Slope REAL,
    SlopePercent REAL,
    TempType INTEGER,
    Standard REAL,
    PostCalValue REAL,
    RawValue REAL,
    Temperature REAL,
    AdditionalInput1 TEXT,
    AdditionalInput2 TEXT,
    AdditionalInput3 TEXT,
    Type TEXT,
    Manufacturer TEXT,
    LotNumber TEXT,
    CalPointAccepted INTEGER,
    Stable INTEGER,
    QCScore INTEGER,
    Method TEXT,
    PreCalValue TEXT,
    CellConst TEXT,
    Gain TEXT,
    CalOffset TEXT
);

-- CalInfoEntity_id: NoteEntity.CalInfoEntity and the key of CalibrationInfoEntity.NotesList.
CREATE TABLE NoteEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Note TEXT,
    NoteCreationDate TEXT,
    VirtualDeleted INTEGER,
    CalInfoEntity_id INTEGER REFERENCES CalibrationInfoEntity (Id)
);

-- Sites and site groups ----------------------------------------------------------------------

CREATE TABLE SiteEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT,
    _creationDateTime TEXT,
    ImageName TEXT,
    GpsLat REAL,
    GpsLong REAL,
    Description TEXT
);

-- SiteEntity.CustomFields.
CREATE TABLE CustomFieldEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Label INTEGER,
    Text TEXT,
    SiteEntity_id INTEGER REFERENCES SiteEntity (Id)
);

CREATE TABLE SiteGroupEntity (
    Name TEXT NOT NULL PRIMARY KEY
);

-- SiteGroupEntity.Sites (a bag, so no key of its own).
CREATE TABLE SiteEntityToSiteGroupEntity (
    SiteGroupEntity_id TEXT NOT NULL REFERENCES SiteGroupEntity (Name),
    SiteEntity_id INTEGER NOT NULL REFERENCES SiteEntity (Id)
);

-- Stored data (SensorDataMap) ----------------------------------------------------------------

CREATE TABLE SiteSessionEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    SessionNotes TEXT,
    Technican TEXT,
    SessionName TEXT,
    VirtualDeleted INTEGER,
    _startDateTime TEXT
);

CREATE TABLE ParamDataTable (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ParamTypeCode INTEGER,
    SensorSerialNumber TEXT,
    SensorTypeEntity_id INTEGER REFERENCES SensorTypeEntity (Id),
    SiteEntity_id INTEGER REFERENCES SiteEntity (Id),
    SiteSessionEntity_id INTEGER REFERENCES SiteSessionEntity (Id),
    VirtualDeleted INTEGER
);

-- Users and user fields ----------------------------------------------------------------------

CREATE TABLE UserEntity (
    Name TEXT NOT NULL PRIMARY KEY
);

CREATE TABLE UserFieldEntity (
    FieldName TEXT NOT NULL PRIMARY KEY
);

-- Instrument configurations ------------------------------------------------------------------

-- Each sensor map is a class of its own (ClassMap, not SubclassMap), so each has its own table.
CREATE TABLE SensorConfigEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IsAutoStableEnabled INTEGER,
    StabilityValue REAL,
    StabilityValueType TEXT
);

CREATE TABLE CalibratableSensorConfigEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IsAutoStableEnabled INTEGER,
    IsRecalIntervalEnabled INTEGER,
    RecalIntervalDays INTEGER,
    StabilityValue REAL,
    StabilityValueType TEXT
);

CREATE TABLE PhSensorConfigEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IsAutoStableEnabled INTEGER,
    IsRecalIntervalEnabled INTEGER,
    RecalIntervalDays INTEGER,
    BufferType TEXT
);

CREATE TABLE DepthSensorConfigEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IsRecalIntervalEnabled INTEGER,
    RecalIntervalDays INTEGER
);

-- The two *Ticks columns hold TimeSpan ticks (LoggingInterval, AutoShutoffInterval).
CREATE TABLE HandheldConfigEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT,
    SamplingMode TEXT,
    AveragingMode TEXT,
    ClockType TEXT,
    Language TEXT,
    RadixType TEXT,
    IsProtectCalEnabled INTEGER,
    IsStableHoldEnabled INTEGER,
    LoggingIntervalTicks INTEGER,
    LoggingType TEXT,
    IsSiteSelectionRequired INTEGER,
    AutoShutoffIntervalTicks INTEGER,
    IsAutoShutoffEnabled INTEGER,
    IsLanguageSyncEnabled INTEGER,
    IsLoggingEnabled INTEGER,
    BarometerRecalIntervalEnabled INTEGER,
    BarometerRecalIntervalDays INTEGER,
    CustomField1IsEnabled INTEGER,
    CustomField2IsEnabled INTEGER,
    CustomField1SelectedFieldIndex INTEGER,
    CustomField2SelectedFieldIndex INTEGER,
    LcdBrightness INTEGER,
    BacklightMode TEXT,
    GpsMode TEXT,
    UserSalinity REAL,
    IsAutoStableAudioEnabled INTEGER,
    IsContinuousModeEnabled INTEGER,
    IsSampleLoggingEnabled INTEGER,
    SampleCount INTEGER,
    SamplePeriod INTEGER
);

-- HandheldConfigEntity's many-to-many bags: IncludedCustomFields, SiteGroups, IndependentSites
-- (table named in the map), Users.
CREATE TABLE UserFieldEntityToHandheldConfigEntity (
    HandheldConfigEntity_id INTEGER NOT NULL REFERENCES HandheldConfigEntity (Id),
    UserFieldEntity_id TEXT NOT NULL REFERENCES UserFieldEntity (FieldName)
);

CREATE TABLE SiteGroupEntityToHandheldConfigEntity (
    HandheldConfigEntity_id INTEGER NOT NULL REFERENCES HandheldConfigEntity (Id),
    SiteGroupEntity_id TEXT NOT NULL REFERENCES SiteGroupEntity (Name)
);

CREATE TABLE SiteToHandheldConfig (
    HandheldConfigEntity_id INTEGER NOT NULL REFERENCES HandheldConfigEntity (Id),
    SiteEntity_id INTEGER NOT NULL REFERENCES SiteEntity (Id)
);

CREATE TABLE UserEntityToHandheldConfigEntity (
    HandheldConfigEntity_id INTEGER NOT NULL REFERENCES HandheldConfigEntity (Id),
    UserEntity_id TEXT NOT NULL REFERENCES UserEntity (Name)
);

CREATE TABLE InstrumentConfigEntity (
    Name TEXT NOT NULL PRIMARY KEY,
    _creationDateTime TEXT,
    Handheld_id INTEGER REFERENCES HandheldConfigEntity (Id),
    Ammonium_id INTEGER REFERENCES CalibratableSensorConfigEntity (Id),
    Conductivity_id INTEGER REFERENCES CalibratableSensorConfigEntity (Id),
    Temperature_id INTEGER REFERENCES CalibratableSensorConfigEntity (Id),
    Chloride_id INTEGER REFERENCES CalibratableSensorConfigEntity (Id),
    Depth_id INTEGER REFERENCES DepthSensorConfigEntity (Id),
    Nitrate_id INTEGER REFERENCES CalibratableSensorConfigEntity (Id),
    Odo_id INTEGER REFERENCES CalibratableSensorConfigEntity (Id),
    Orp_id INTEGER REFERENCES CalibratableSensorConfigEntity (Id),
    Turbidity_id INTEGER REFERENCES CalibratableSensorConfigEntity (Id),
    pH_id INTEGER REFERENCES PhSensorConfigEntity (Id)
);

-- Handheld states and measurement sessions (the points live in DataPointsFileName) ------------

CREATE TABLE HandheldStateEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    RecordCreationDate TEXT,
    SondeSerialNumber TEXT,
    TechnicanName TEXT,
    SessionName TEXT,
    FolderTag TEXT,
    DataSetSize INTEGER,
    SessionStartDate TEXT,
    Site_id INTEGER REFERENCES SiteEntity (Id)
);

-- HandheldStateEntity.SensorStates.
CREATE TABLE SensorStateEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    SerialNumber TEXT,
    ParentPort INTEGER,
    ParentName TEXT,
    ParentSerialNumber TEXT,
    ProbeType TEXT,
    HandheldStateEntity_id INTEGER REFERENCES HandheldStateEntity (Id)
);

-- SensorStateEntity.Parameters: one row per ParamCode, stored as its integer value.
CREATE TABLE SensorStateCodeParamTable (
    SensorStateEntity_id INTEGER NOT NULL REFERENCES SensorStateEntity (Id),
    CodeParamValueColumn INTEGER
);

CREATE TABLE MultiSensorParameterMeasurementSessionEntity (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    SourceFileName TEXT,
    DataPointsFileName TEXT,
    State_id INTEGER REFERENCES HandheldStateEntity (Id)
);

COMMIT;
