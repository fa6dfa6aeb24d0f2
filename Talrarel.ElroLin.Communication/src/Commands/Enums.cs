namespace Talrarel.ElroLin.Communication.Commands {
    /// <summary>
    /// These enums carry explicit numbers, which are the values exchanged with the device; changing
    /// them breaks the mapping.
    /// </summary>
    public enum SamplingMode {
        Automatic = 0,
        Manual = 1,
        /// <summary>
        /// Grab samples, taken when asked for. The same value as Manual.
        /// </summary>
        Grab = Manual,
        /// <summary>
        /// Mixed sampling, the mode other than grab samples. The same value as Automatic.
        /// </summary>
        Mixed = Automatic
    }

    public enum RadixType {
        Period = 0,
        Comma = 1,
        /// <summary>
        /// A decimal point. The same value as Period.
        /// </summary>
        Point = Period
    }

    public enum ClockType {
        TwelveHour = 0,
        TwentyFourHour = 1,
        /// <summary>
        /// Military (24-hour) clock. The same value as TwentyFourHour.
        /// </summary>
        Military = TwentyFourHour,
        /// <summary>
        /// The 12-hour clock with AM and PM. The same value as TwelveHour.
        /// </summary>
        PM = TwelveHour
    }

    public enum LoggingType {
        Single = 0,
        Continuous = 1,
        /// <summary>
        /// Logging at the set interval, the logging type other than Continuous. The same value as
        /// Single.
        /// </summary>
        Interval = Single
    }

    /// <summary>
    /// 0 - YYMMDD
    /// 1 - MMDDYY
    /// 2 - DDMMYY 
    /// </summary>
    public enum DateType {
        YYMMDD = 0,
        MMDDYY = 1,
        DDMMYY = 2,
        YYDDMM = 3,

        /// <summary>
        /// Unknown is 0xFF, outside the real range, for unrecognised replies.
        /// </summary>
        Unknown = 0xFF
    }

    /// <summary>
    /// Languages start at 1; no member has the value 0.
    /// </summary>
    public enum HandheldLanguages {
        English = 1,
        Spanish = 2,
        French = 3,
        German = 4,
        Italian = 5,
        Portuguese = 6,
        Norwegian = 7,
        Japanese = 8,
        TraditionalChinese = 9,
        SimplifiedChinese = 10,
        /// <summary>
        /// Russian, the next value after the other languages.
        /// </summary>
        Russian = 11,
        /// <summary>
        /// No valid language; 0xFF sits apart from the languages.
        /// </summary>
        Invalid = 0xFF
    }

    public enum PhBufferType {
        US = 0,
        Nist = 1,
        /// <summary>
        /// USA buffers. The same value as US.
        /// </summary>
        Usa = US,
        /// <summary>
        /// Classic buffers, the standard other than USA. The same value as Nist.
        /// </summary>
        Classic = Nist
    }


    /// <summary>
    /// 0 - LCD Display Handheld GPS data (off)
    /// 1 - LCD Display Handheld GPS data (on)
    /// </summary>
    public enum GpsMode {
        /// <summary>
        /// On is declared before Off, but the values decide the mapping, not the order.
        /// </summary>
        On = 1,
        Off = 0,
        /// <summary>
        /// The handheld GPS on, its data controlled by the MDS. The same value as On.
        /// </summary>
        ControlledByMDS = On
    }

    /// <summary>
    /// 0 - LCD screen backlight adjusts automatically (auto)
    /// 1 - LCD screen backlight is set manually
    /// </summary>
    public enum BacklightMode {
        Auto = 0,
        Manual = 1,
        /// <summary>
        /// The backlight adjusts automatically. The same value as Auto.
        /// </summary>
        Automatic = Auto
    }

    /// <summary>
    /// Boolean settings are exchanged as 1 or 0 through this.
    /// </summary>
    internal enum Enablement {
        Enabled = 1,
        Disabled = 0
    }

    public enum TimeSyncSource {
        /// <summary>
        /// 0 Pc system time
        /// </summary>
        PC = 0,

        /// <summary>
        /// GPS data from sonde gps, if available. Else will use PC time.
        /// </summary>
        Gps = 1
    }

    /*!
    \brief Shared codes
    */
    internal enum SharedCodes {
        PhUnits = 0x03,
        PhMilliVolts = 0x04,
        OrpMilliVolts = 0x06,
        OrpMilliVoltsUnadjusted = 0x07,
        OdoCompensatedPercentSaturation = 0x09,
        OdoCompensatedMilligramsPerLiter = 0x0A,
        InternalMicroProcessorTempCelcius = 0x0C,
        ExternalTempCelcius = 0x0E,
        BarometerMilliMetersOfMercury = 0x10,
        ConductivityMicrosiemensPerCentimeter = 0x12,
        ConductivitySalinity = 0x13,
        TurbidityFNU = 0x15,
        TurbidityTSS = 0x16,
        TurbidityRaw = 0x17,
        ConductivitySpecificConductivity = 0x18,
        ChlorophyllMicrogramsPerLiter = 0x1A,
        ChlorophyllRFU = 0x1F,
        BGA_PE_RFU = 0x20,
        BGA_PC_RFU = 0x21,
        Pressure_psi_a = 0x23,
        Pressure_depth = 0x24,
        /// <summary>
        /// Values are not contiguous; gaps hold the device codes of SpecificCodes.
        /// </summary>
        Etime = 0x25,
        SondeDateTime = 0x28,
        SondeBatteryVoltage = 0x29,
        SondeExternalVoltage = 0x2A,
        SondeInternalPressureVoltage = 0x2B,
        fDOM_Raw = 0x2D,
        fDOM_RFU = 0x2E,
        ChlorophyllRaw = 0x2F,
        BGA_PE_Raw = 0x30,
        BGA_PC_Raw = 0x31,
        WiperCurrent = 0x32,
        WiperProfileTime = 0x33,
        PressureRaw = 0x34,
        OdoRawPercentSaturation = 0x35,
        OdoRawMilliGramsPerLiter = 0x36,
        fDOM_QSU = 0x37,
        WiperPeakCurrent = 0x38,
        WiperParkingRetries = 0x39,
        BGA_PC_MicrogramsPerLiter = 0x3A,
        BGA_PE_MicrogramsPerLiter = 0x3B,
        GpsLatitude = 0x3C,
        GpsLongitude = 0x3D,
        ConductivityRawMicrosiemensPerCentimeter = 0x3E,
        Pressure_psi_g = 0x3F,
        ReferenceTemp = 0x40,
        OdoPercentEU = 0x41,
        AmmoniumMilliVolts = 0x43,
        AmmoniumMilligramsPerLiter = 0x44,
        NitrateMilliVolts = 0x49,
        NitrateMilligramsPerLiter = 0x4A,
        ChlorideMilliVolts = 0x4C,
        ChlorideMilligramsPerLiter = 0x4D,
        Amonia = 0x4E,
        OdoPercentLocal = 0x4F,
        Conductivity_nLFMicrosiemensPerCentimeter_ = 0x50,
        SondeSensorPowerMilliWatt = 0x51,
        Sonde_RTC_BatteryVoltage = 0x52,
        VariableFlourescentUnits_TBD = 0x54,
        Conductivity_TDS_MilligramsPerLiter = 0x55,
        PressureVerticalPosition = 0x56,
        GPSDate = 0x57,
        GPSTime = 0x58,
        GPSAltitude = 0x59,
        GPS_SOG = 0x5A,
        GPS_COG = 0x5B,
        BarometerTemp = 0x5C,
        ConductivityResistance_ohm = 0x5D,
        ODO_ppm = 0x5E,
        Turbidity_NTU = 0x5F,
        TempCalibration = 0x60,
    }

    /*!
    \brief Specific codes
    */
    internal enum SpecificCodes {
        Sonde = 0x01,
        Ph = 0x02,
        Orp = 0x05,

        Odo = 0x08,
        InternalMicroProcessorTemp = 0x0B,
        ExternalTemp = 0x0D,
        Barometer = 0x0F,
        Conductivity = 0x11,
        Turbidity = 0x14,
        Chlorophyll = 0x19,
        BGA_PE = 0x1B,
        BGA_PC = 0x1D,
        Pressure = 0x22,
        Wiper = 0x26,
        fDOM = 0x2C,
        Ammonium = 0x42,
        Nitrate = 0x48,
        Chloride = 0x4B,
        VariableFlourescentMeter = 0x53,
        /// <summary>
        /// Handheld is 0xFF00, beyond a byte, so code paths must handle wider values.
        /// </summary>
        Handheld = 0xFF00,
    }
}
