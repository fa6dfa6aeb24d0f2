namespace Talrarel.Common.Enums
{
    /// <summary>
    /// Parameter codes
    /// </summary>
    public enum ParamCode
    {
        /// <summary>
        /// pH.
        /// </summary>
        Ph = 0x0003,

        /// <summary>
        /// Millivolts of pH signal.
        /// </summary>
        PhMv = 0x0004,

        /// <summary>
        /// Local ODO sensor data
        /// </summary>
        ODO_Local = 0x004F,

        /// <summary>
        /// ORP millivolts.
        /// </summary>
        ORPMv = 0x0006,

        /// <summary>
        /// Millivolts of ORP signal.
        /// </summary>
        ORPRawMv = 0x0007,

        /// <summary>
        /// ODO % saturation.
        /// </summary>
        ODOSat = 0x0009,

        /// <summary>
        /// ODO concentration (mg / L).
        /// </summary>
        ODOMgL = 0x000A,

        /// <summary>
        /// Temperature (0oC).
        /// </summary>
        Temp_C = 0x000E,

        /// <summary>
        /// Conductivity (uS/cm).
        /// </summary>
        Cond_us_cm = 0x0012,

        /// <summary>
        /// Specific conductance (uS/cm).
        /// </summary>
        SPC_us_cm = 0x0018,

        /// <summary>
        /// Salinity (PSU).
        /// </summary>
        Sal_psu = 0x0013,

        /// <summary>
        /// Barometric Pressure (mmHg).
        /// </summary>
        Baro_mmHg = 0x0010,

        /// <summary>
        /// Turbidity (FNU).
        /// </summary>
        Turb_FNU = 0x0015,

        /// <summary>
        /// Turbidity (mg / L TSS).
        /// </summary>
        Turb_TSS_mg_L = 0x0016,

        /// <summary>
        /// Turbidity (Raw).
        /// </summary>
        Turb_raw = 0x0017,

        /// <summary>
        /// Chlorophyll (ug/L).
        /// </summary>
        Chlor_ug_L = 0x001A,

        /// <summary>
        /// BGA-PE (ug/L).
        /// </summary>
        BGAPE_ug_L = 0x003B,

        /// <summary>
        /// BGA-PC (ug/L).
        /// </summary>
        BGAPC_ug_L = 0x003A,

        /// <summary>
        /// Blue-green algae - Phycoerythrin (cell count / mL).
        /// </summary>
        BGAPE_c_mL = 0x001C,

        /// <summary>
        /// Blue-green algae - Phycocyanin (cell count / mL).
        /// </summary>
        BGAPC_c_mL = 0x001E,

        /// <summary>
        /// Chlorophyll (RFU).
        /// </summary>
        Chlor_RFU = 0x001F,

        /// <summary>
        /// Chlorophyll (raw).
        /// </summary>
        Chlor_raw = 0x002F,

        /// <summary>
        /// Blue-green algae - Phycoerythrin (RFU).
        /// </summary>
        BGAPE_RFU = 0x0020,

        /// <summary>
        /// Blue-green algae Phycocyanin (RFU).
        /// </summary>
        BGAPC_RFU = 0x0021,

        /// <summary>
        /// Absolute Pressure (absolute PSI).
        /// </summary>
        Press_psi_a = 0x0023,

        /// <summary>
        /// Depth (m).
        /// </summary>
        Depth_m = 0x0024,

        /// <summary>
        /// Elapsed Time (s).
        /// </summary>
        Etime = 0x0025,

        /// <summary>
        /// Wiper position (volts).
        /// </summary>
        Wiper_Pos_V = 0x0027,

        /// <summary>
        /// Sonde Date + Time string in the form YYYYMMDDHHmmSS.
        /// </summary>
        Sonde_Date_Time = 0x0028,

        /// <summary>
        /// Battery voltage (volts).
        /// </summary>
        Sonde_Batt_V = 0x0029,

        /// <summary>
        /// External power voltage (volts).
        /// </summary>
        Cable_Pwr_V = 0x002A,

        /// <summary>
        /// Sonde internal pressure (volts).
        /// </summary>
        Sonde_Int_Press_V = 0x002B,

        /// <summary>
        /// FDOM (raw).
        /// </summary>
        FDOM_raw = 0x002D,

        /// <summary>
        /// FDOM (RFU).
        /// </summary>
        FDOM_RFU = 0x002E,

        /// <summary>
        /// BGA-PE (raw).
        /// </summary>
        BGAPE_raw = 0x0030,

        /// <summary>
        /// BGA-PC (raw).
        /// </summary>
        BGAPC_raw = 0x0031,

        /// <summary>
        /// Wiper current.
        /// </summary>
        Wip_Current = 0x0032,

        /// <summary>
        /// Wipe profile time.
        /// </summary>
        Wip_Profile_Time = 0x0033,

        /// <summary>
        /// Depth (raw) counts.
        /// </summary>
        Dep_raw = 0x0034,

        /// <summary>
        /// Dissolved oxygen (raw) percent theoretical air saturation.
        /// </summary>
        DO_raw_sat = 0x0035,

        /// <summary>
        /// Dissolved oxygen (raw) mg/L.
        /// </summary>
        DO_raw_mg_L = 0x0036,

        /// <summary>
        /// FDOM in QSU.
        /// </summary>
        FDOM_QSU = 0x0037,

        /// <summary>
        /// Wiper Peak Current.
        /// </summary>
        Wip_Peak_Current = 0x0038,

        /// <summary>
        /// Wiper Parking Retries.
        /// </summary>
        Wip_Parking_Retries = 0x0039,

        /// <summary>
        /// Latitude.
        /// </summary>
        GPS_Lati = 0x003C,

        /// <summary>
        /// Longitude.
        /// </summary>
        GPS_Long = 0x003D,

        /// <summary>
        /// Conductivity (raw).
        /// </summary>
        Cond_raw = 0x003E,

        /// <summary>
        /// Explicit values let members be declared in any order; reordering lines never changes a
        /// stored or transmitted code, but editing a value does.
        /// </summary>
        Press_psi_g = 0x003F,

        /// <summary>
        /// Reference Temperature.
        /// </summary>
        RefTemp = 0x0040,

        /// <summary>
        /// Local ODOsensor ID.
        /// </summary>
        ODO_LocalB = 0x0041,

        /// <summary>
        /// The codes from here to GPS_COG are not contiguous, and TDS_mg_l and Vert_Pos_m (0x0055,
        /// 0x0056) fall between Sonde_RTC_V and Barom_Temp although declared later.
        /// </summary>
        NH4PLUS_MINUSN_mV = 0x0043,

        NH4PLUS_MINUSN_mg_L = 0x0044,

        NO3_MINUSN_mV = 0x0049,

        NO3_MINUSN_mg_L = 0x004A,

        /// <summary>
        /// A new code must not reuse a value already taken anywhere in this enum, because two
        /// members with the same value compare equal and ToString returns only one of their names.
        /// </summary>
        ClMINUS_mV = 0x004C,

        ClMINUS_mg_L = 0x004D,

        NH3_mg_L = 0x004E,

        nLFCond_us_cm = 0x0050,

        Sonde_Sensor_Pwr_mV = 0x0051,

        Sonde_RTC_V = 0x0052,

        Barom_Temp = 0x005C,

        Cond_Resistance_ohm = 0x005D,

        /// <summary>
        /// ODO_ppm is a separate code from ODOMgL and ODOSat, so each of the three must be
        /// requested or matched on its own.
        /// </summary>
        ODO_ppm = 0x005E,

        /// <summary>
        /// Turbidity (NTU).
        /// </summary>
        Turb_NTU = 0x005F,

        /// <summary>
        /// Temp_Cal, Sigma and Sigma_T continue after Turb_NTU (0x005F) at 0x0060 to 0x0062.
        /// </summary>
        Temp_Cal = 0x0060,

        Sigma = 0x0061,

        Sigma_T = 0x0062,

        /// <summary>
        /// Total dissolved solids (mg / L).
        /// </summary>
        TDS_mg_l = 0x0055,

        /// <summary>
        /// Vertical Position.
        /// </summary>
        Vert_Pos_m = 0x0056,

        /// <summary>
        /// GPS_Date and GPS_Time are separate codes from Sonde_Date_Time; none of the three is
        /// derived from the others here.
        /// </summary>
        GPS_Date = 0x0057,

        GPS_Time = 0x0058,

        GPS_Altitude_m = 0x0059,

        GPS_SOG = 0x005A,

        /// <summary>
        /// Unknown (0xFFFF) is the largest value that fits in 16 bits, so every primary code fits a
        /// ushort.
        /// </summary>
        GPS_COG = 0x005B,

        /// <summary>
        /// Unknown parameter code.
        /// </summary>
        Unknown = 0xFFFF,

        #region Secondary Units

        /// <summary>
        /// Salinity (ppt).
        /// </summary>
        Sal_ppt = 0x0FFFFF02,

        /// <summary>
        /// FDOM (ppb).
        /// </summary>
        FDOM_ppb = 0x0FFFFF03,

        /// <summary>
        /// Temperature (0F).
        /// </summary>
        Temp_F = 0x0FFFFF04,

        /// <summary>
        /// Temperature (0K).
        /// </summary>
        Temp_K = 0x0FFFFF05,

        /// <summary>
        /// Conductivity (ms/cm).
        /// </summary>
        Cond_ms_cm = 0x0FFFFF06,

        /// <summary>
        /// Specific conductance (ms/cm).
        /// </summary>
        SPC_ms_cm = 0x0FFFFF07,

        /// <summary>
        /// Low-flow conductivity (ms/cm).
        /// </summary>
        nLFCond_ms_cm = 0x0FFFFF08,

        /// <summary>
        /// Total dissolved solids (kg/L).
        /// </summary>
        TDS_kg_l = 0x0FFFFF09,

        /// <summary>
        /// Total dissolved solids (g/L).
        /// </summary>
        TDS_g_l = 0x0FFFFFA0,

        /// <summary>
        /// Absolute Pressure (bar).
        /// </summary>
        Press_bar_a = 0x0FFFFFA1,

        /// <summary>
        /// Secondary-unit codes use the 0x0FFFFFxx range, above 0xFFFF, so they never collide with
        /// a 16-bit primary code and do not fit a ushort. After 0x0FFFFF09 the sequence jumps to
        /// 0x0FFFFFA0, and All takes 0x0FFFFFAB with 0x0FFFFFAA unused.
        /// </summary>
        Press_bar_g = 0x0FFFFFA2,

        /// <summary>
        /// Depth (ft).
        /// </summary>
        Depth_ft = 0x0FFFFFA3,

        /// <summary>
        /// Barometric Pressure (millibar).
        /// </summary>
        Baro_mbar = 0x0FFFFFA4,

        /// <summary>
        /// Barometric Pressure (psi).
        /// </summary>
        Baro_psi = 0x0FFFFFA5,

        /// <summary>
        /// Barometric Pressure (inHg).
        /// </summary>
        Baro_inHg = 0x0FFFFFA6,

        /// <summary>
        /// Barometric Pressure (atm).
        /// </summary>
        Baro_atm = 0x0FFFFFA7,

        /// <summary>
        /// Barometric Pressure (kpa).
        /// </summary>
        Baro_kpa = 0x0FFFFFA8,

        /// <summary>
        /// Turbidity (g / L TSS).
        /// </summary>
        Turb_TSS_g_L = 0x0FFFFFA9,

        /// <summary>
        /// All Params.
        /// </summary>
        All = 0x0FFFFFAB,

        /// <summary>
        /// Vertical Position (ft).
        /// </summary>
        Vert_Pos_ft = 0x0FFFFFAC,

        /// <summary>
        /// Altitude.
        /// </summary>
        GPS_Altitude_ft = 0x0FFFFFAD,

        /// <summary>
        /// Total dissolved solids (mg / L) as the home screen settings name it; a code apart from
        /// TDS, which these settings show for g / L.
        /// </summary>
        TDS_mgL = 0x0FFFFFAE,

        /// <summary>
        /// Barometric pressure (bar).
        /// </summary>
        Barometer_bar = 0x0FFFFFAF,

        /// <summary>
        /// Absolute pressure (kPa).
        /// </summary>
        AbsolutePressure = 0x0FFFFFB0,

        /// <summary>
        /// Gauge pressure (mbar).
        /// </summary>
        GaugePressureMbar = 0x0FFFFFB1,

        #endregion

        #region Other names

        /// <summary>
        /// pH. The same code as Ph. Each name in this region is another name of the code it is set
        /// to, so both compare equal.
        /// </summary>
        pH = Ph,

        /// <summary>
        /// pH, as named in the parameter name, unit and format tables. The same code as Ph.
        /// </summary>
        ph_mv = Ph,

        /// <summary>
        /// pH (mV), as named in the parameter name, unit and format tables. The same code as PhMv.
        /// </summary>
        ph = PhMv,

        /// <summary>
        /// Millivolts of pH signal. The same code as PhMv.
        /// </summary>
        pHmV = PhMv,

        /// <summary>
        /// ODO (% Local), as named in the parameter name, unit and format tables. The same code as
        /// ODO_Local.
        /// </summary>
        DO_PCT_Local = ODO_Local,

        /// <summary>
        /// Dissolved oxygen %, the ODO % local reading that a ProODO reports beside % saturation.
        /// The same code as ODO_Local.
        /// </summary>
        DO_Percent = ODO_Local,

        /// <summary>
        /// ODO % local. The same code as ODO_Local.
        /// </summary>
        ODOLocal = ODO_Local,

        /// <summary>
        /// ORP (mV), as named in the parameter name, unit and format tables. The same code as
        /// ORPMv.
        /// </summary>
        ORP = ORPMv,

        /// <summary>
        /// ORP millivolts. The same code as ORPMv.
        /// </summary>
        ORPmV = ORPMv,

        /// <summary>
        /// Millivolts of ORP signal. The same code as ORPRawMv.
        /// </summary>
        ORPmv_Raw = ORPRawMv,

        /// <summary>
        /// Millivolts of ORP signal. The same code as ORPRawMv.
        /// </summary>
        ORPRaw = ORPRawMv,

        /// <summary>
        /// ORP (raw mV), as named in the parameter name, unit and format tables. The same code as
        /// ORPRawMv.
        /// </summary>
        ORProw = ORPRawMv,

        /// <summary>
        /// ODO (% Sat), as named in the parameter name, unit and format tables. The same code as
        /// ODOSat.
        /// </summary>
        DO_percent_mgl = ODOSat,

        /// <summary>
        /// Dissolved oxygen % saturation. The same code as ODOSat.
        /// </summary>
        DO_Saturation = ODOSat,

        /// <summary>
        /// ODO % saturation. The same code as ODOSat.
        /// </summary>
        DOSat = ODOSat,

        /// <summary>
        /// Code 9 (decimal), the same code as ODOSat. The same code as ODOSat.
        /// </summary>
        ID9 = ODOSat,

        /// <summary>
        /// Dissolved oxygen concentration (mg / L). The same code as ODOMgL.
        /// </summary>
        DO_Concentration = ODOMgL,

        /// <summary>
        /// ODO (mg/L), as named in the parameter name, unit and format tables. The same code as
        /// ODOMgL.
        /// </summary>
        DO_rphl = ODOMgL,

        /// <summary>
        /// ODO concentration (mg / L). The same code as ODOMgL.
        /// </summary>
        ODO_mgL = ODOMgL,

        /// <summary>
        /// ODO concentration (mg / L). The same code as ODOMgL.
        /// </summary>
        ODOMGPerLitre = ODOMgL,

        /// <summary>
        /// Code 14 (decimal), the same code as Temp_C. The same code as Temp_C.
        /// </summary>
        ID14 = Temp_C,

        /// <summary>
        /// The temperature reading used when converting derived values. The same code as Temp_C.
        /// </summary>
        LPDO_DeltaTemperature = Temp_C,

        /// <summary>
        /// Temp (°C), as named in the parameter name, unit and format tables. The same code as
        /// Temp_C.
        /// </summary>
        Temp = Temp_C,

        /// <summary>
        /// Temperature (C). The same code as Temp_C.
        /// </summary>
        TEMP_C = Temp_C,

        /// <summary>
        /// Temperature (C). The same code as Temp_C.
        /// </summary>
        Temperature = Temp_C,

        /// <summary>
        /// Conductivity (uS/cm). The same code as Cond_us_cm.
        /// </summary>
        COND = Cond_us_cm,

        /// <summary>
        /// Conductivity (uS/cm). The same code as Cond_us_cm.
        /// </summary>
        Cond = Cond_us_cm,

        /// <summary>
        /// Conductivity (uS/cm). The same code as Cond_us_cm.
        /// </summary>
        Conductivity = Cond_us_cm,

        /// <summary>
        /// Cond (µS/cm), as named in the parameter name, unit and format tables. The same code as
        /// Cond_us_cm.
        /// </summary>
        Specific_Conductance = Cond_us_cm,

        /// <summary>
        /// Specific conductance, the conductivity referred to 25 C (uS/cm). The same code as
        /// SPC_us_cm.
        /// </summary>
        Cond25C = SPC_us_cm,

        /// <summary>
        /// Code 24 (decimal), the same code as SPC_us_cm. The same code as SPC_us_cm.
        /// </summary>
        ID24 = SPC_us_cm,

        /// <summary>
        /// Specific conductance (uS/cm). The same code as SPC_us_cm.
        /// </summary>
        SPCOND = SPC_us_cm,

        /// <summary>
        /// Specific conductance (uS/cm). The same code as SPC_us_cm.
        /// </summary>
        SpCond = SPC_us_cm,

        /// <summary>
        /// Sp Cond (µS/cm), as named in the parameter name, unit and format tables. The same code
        /// as SPC_us_cm.
        /// </summary>
        Specific_Conductance2 = SPC_us_cm,

        /// <summary>
        /// Salinity (PSU). The same code as Sal_psu.
        /// </summary>
        SAL_PSU = Sal_psu,

        /// <summary>
        /// Sal (psu), as named in the parameter name, unit and format tables. The same code as
        /// Sal_psu.
        /// </summary>
        Salinity = Sal_psu,

        /// <summary>
        /// Barometric pressure (mmHg). The same code as Baro_mmHg.
        /// </summary>
        AdjustedBarometricPressure = Baro_mmHg,

        /// <summary>
        /// Barometric pressure (mmHg). The same code as Baro_mmHg.
        /// </summary>
        Barometer = Baro_mmHg,

        /// <summary>
        /// Barometric pressure (mmHg). The same code as Baro_mmHg.
        /// </summary>
        Barometer_mmHg = Baro_mmHg,

        /// <summary>
        /// Barometer (mmHg), as named in the parameter name, unit and format tables. The same code
        /// as Baro_mmHg.
        /// </summary>
        Barometric_Pressure = Baro_mmHg,

        /// <summary>
        /// Code 16 (decimal), the same code as Baro_mmHg. The same code as Baro_mmHg.
        /// </summary>
        ID16 = Baro_mmHg,

        /// <summary>
        /// Turbidty (FNU), as named in the parameter name, unit and format tables. The same code as
        /// Turb_FNU.
        /// </summary>
        TURB_RAW_ABS_ = Turb_FNU,

        /// <summary>
        /// Turbidity (FNU). The same code as Turb_FNU.
        /// </summary>
        Turbidity_FNU = Turb_FNU,

        /// <summary>
        /// Code 22 (decimal), the same code as Turb_TSS_mg_L. The same code as Turb_TSS_mg_L.
        /// </summary>
        ID22 = Turb_TSS_mg_L,

        /// <summary>
        /// TSS (mg/L), as named in the parameter name, unit and format tables. The same code as
        /// Turb_TSS_mg_L.
        /// </summary>
        TSS = Turb_TSS_mg_L,

        /// <summary>
        /// Total suspended solids (mg / L). The same code as Turb_TSS_mg_L.
        /// </summary>
        TSS_mgL = Turb_TSS_mg_L,

        /// <summary>
        /// Raw turbidity. The same code as Turb_raw.
        /// </summary>
        RawTurbidity = Turb_raw,

        /// <summary>
        /// Turbidty (raw), as named in the parameter name, unit and format tables. The same code as
        /// Turb_raw.
        /// </summary>
        Turbidity_TBD000 = Turb_raw,

        /// <summary>
        /// Raw turbidity. The same code as Turb_raw.
        /// </summary>
        TurbRaw = Turb_raw,

        /// <summary>
        /// Chlorophyll (ug/L), as named in the parameter name, unit and format tables. The same
        /// code as Chlor_ug_L.
        /// </summary>
        Chlorophyll = Chlor_ug_L,

        /// <summary>
        /// BGA PE (ug/L), as named in the parameter name, unit and format tables. The same code as
        /// BGAPE_ug_L.
        /// </summary>
        BGA_PE_UGL2 = BGAPE_ug_L,

        /// <summary>
        /// BGA PC (ug/L), as named in the parameter name, unit and format tables. The same code as
        /// BGAPC_ug_L.
        /// </summary>
        BGA_PC_UGL2 = BGAPC_ug_L,

        /// <summary>
        /// BGA PE (c/mL), as named in the parameter name, unit and format tables. The same code as
        /// BGAPE_c_mL.
        /// </summary>
        BGA_PE_UGL = BGAPE_c_mL,

        /// <summary>
        /// BGA PC (c/mL), as named in the parameter name, unit and format tables. The same code as
        /// BGAPC_c_mL.
        /// </summary>
        BGA_PC_UGL = BGAPC_c_mL,

        /// <summary>
        /// Chlorophyll (RFU), as named in the parameter name, unit and format tables. The same code
        /// as Chlor_RFU.
        /// </summary>
        CHLOROPHYLL = Chlor_RFU,

        /// <summary>
        /// Chlorophyll (raw), as named in the parameter name, unit and format tables. The same code
        /// as Chlor_raw.
        /// </summary>
        Chlorophyll_raw = Chlor_raw,

        /// <summary>
        /// BGA PE (RFU), as named in the parameter name, unit and format tables. The same code as
        /// BGAPE_RFU.
        /// </summary>
        BGA_PE_RFU = BGAPE_RFU,

        /// <summary>
        /// BGA PC (RFU), as named in the parameter name, unit and format tables. The same code as
        /// BGAPC_RFU.
        /// </summary>
        BGA_PC_RFU = BGAPC_RFU,

        /// <summary>
        /// Absolute pressure (psi a). The same code as Press_psi_a.
        /// </summary>
        AbsolutePressurePsi = Press_psi_a,

        /// <summary>
        /// Pressure (psi a), as named in the parameter name, unit and format tables. The same code
        /// as Press_psi_a.
        /// </summary>
        Barometric_Pressure_compensated_psia = Press_psi_a,

        /// <summary>
        /// Code 35 (decimal), the same code as Press_psi_a. The same code as Press_psi_a.
        /// </summary>
        ID35 = Press_psi_a,

        /// <summary>
        /// Pressure (psi a), the pressure reading used when converting derived values. The same
        /// code as Press_psi_a.
        /// </summary>
        Pressure = Press_psi_a,

        /// <summary>
        /// Depth (m), as named in the parameter name, unit and format tables. The same code as
        /// Depth_m.
        /// </summary>
        DEPTH_M = Depth_m,

        /// <summary>
        /// Depth (m). The same code as Depth_m.
        /// </summary>
        DEPTH_METERS = Depth_m,

        /// <summary>
        /// Engineering Time (seconds), as named in the parameter name, unit and format tables. The
        /// same code as Etime.
        /// </summary>
        CALTIME = Etime,

        /// <summary>
        /// Wiper Position (volt), as named in the parameter name, unit and format tables. The same
        /// code as Wiper_Pos_V.
        /// </summary>
        GPS_Position = Wiper_Pos_V,

        /// <summary>
        /// Date and time. The same code as Sonde_Date_Time.
        /// </summary>
        DATE = Sonde_Date_Time,

        /// <summary>
        /// Sonde Date/Time (dd/mm/yy), as named in the parameter name, unit and format tables. The
        /// same code as Sonde_Date_Time.
        /// </summary>
        SONDEDATE = Sonde_Date_Time,

        /// <summary>
        /// Sonde battery (V). The same code as Sonde_Batt_V.
        /// </summary>
        Battery = Sonde_Batt_V,

        /// <summary>
        /// Sonde Battery Power (volt), as named in the parameter name, unit and format tables. The
        /// same code as Sonde_Batt_V.
        /// </summary>
        POWER2 = Sonde_Batt_V,

        /// <summary>
        /// Sonde Cable Power (volt), as named in the parameter name, unit and format tables. The
        /// same code as Cable_Pwr_V.
        /// </summary>
        POWER = Cable_Pwr_V,

        /// <summary>
        /// Sonde Internal Pressure (volt), as named in the parameter name, unit and format tables.
        /// The same code as Sonde_Int_Press_V.
        /// </summary>
        IntPower = Sonde_Int_Press_V,

        /// <summary>
        /// fDOM (raw), as named in the parameter name, unit and format tables. The same code as
        /// FDOM_raw.
        /// </summary>
        fDOM_raw = FDOM_raw,

        /// <summary>
        /// BGA PE (raw), as named in the parameter name, unit and format tables. The same code as
        /// BGAPE_raw.
        /// </summary>
        BGA_PE_raw = BGAPE_raw,

        /// <summary>
        /// BGA PC (raw), as named in the parameter name, unit and format tables. The same code as
        /// BGAPC_raw.
        /// </summary>
        BGA_PC_raw = BGAPC_raw,

        /// <summary>
        /// Wiper Current (mA), as named in the parameter name, unit and format tables. The same
        /// code as Wip_Current.
        /// </summary>
        WIPER_LOAD = Wip_Current,

        /// <summary>
        /// Wiper Profile Time (volt), as named in the parameter name, unit and format tables. The
        /// same code as Wip_Profile_Time.
        /// </summary>
        WIPER_BATTERYVOLT = Wip_Profile_Time,

        /// <summary>
        /// Depth (raw), as named in the parameter name, unit and format tables. The same code as
        /// Dep_raw.
        /// </summary>
        Depth = Dep_raw,

        /// <summary>
        /// DO raw (raw), as named in the parameter name, unit and format tables. The same code as
        /// DO_raw_sat.
        /// </summary>
        DO_percent = DO_raw_sat,

        /// <summary>
        /// DO raw (raw mg/L), as named in the parameter name, unit and format tables. The same code
        /// as DO_raw_mg_L.
        /// </summary>
        DO_mgl_raw = DO_raw_mg_L,

        /// <summary>
        /// Wiper Peak Current (mA), as named in the parameter name, unit and format tables. The
        /// same code as Wip_Peak_Current.
        /// </summary>
        WIPER_SUPPLYVOLT = Wip_Peak_Current,

        /// <summary>
        /// Wiper Parking Retries, as named in the parameter name, unit and format tables. The same
        /// code as Wip_Parking_Retries.
        /// </summary>
        WIPER_WORKLOAD = Wip_Parking_Retries,

        /// <summary>
        /// GPS Latitude (°), as named in the parameter name, unit and format tables. The same code
        /// as GPS_Lati.
        /// </summary>
        GPS_Lat_Deg = GPS_Lati,

        /// <summary>
        /// GPS latitude. The same code as GPS_Lati.
        /// </summary>
        Latitude = GPS_Lati,

        /// <summary>
        /// GPS latitude. The same code as GPS_Lati.
        /// </summary>
        LATITUDE = GPS_Lati,

        /// <summary>
        /// GPS Longitude (°), as named in the parameter name, unit and format tables. The same code
        /// as GPS_Long.
        /// </summary>
        GPS_Long_Deg = GPS_Long,

        /// <summary>
        /// GPS longitude. The same code as GPS_Long.
        /// </summary>
        Longitude = GPS_Long,

        /// <summary>
        /// GPS longitude. The same code as GPS_Long.
        /// </summary>
        LONGITUDE = GPS_Long,

        /// <summary>
        /// Cond (raw), as named in the parameter name, unit and format tables. The same code as
        /// Cond_raw.
        /// </summary>
        Specific_Conductance_Cell_Constant_raw = Cond_raw,

        /// <summary>
        /// Pressure (psi g), read when the absolute pressure reading is missing. The same code as
        /// Press_psi_g.
        /// </summary>
        Baro_With_Sonde_Pressure = Press_psi_g,

        /// <summary>
        /// Pressure (psi g), as named in the parameter name, unit and format tables. The same code
        /// as Press_psi_g.
        /// </summary>
        Barometric_Pressure_compensated_psig = Press_psi_g,

        /// <summary>
        /// Gauge pressure (psi g). The same code as Press_psi_g.
        /// </summary>
        GaugePressure = Press_psi_g,

        /// <summary>
        /// Code 63 (decimal), the same code as Press_psi_g. The same code as Press_psi_g.
        /// </summary>
        ID63 = Press_psi_g,

        /// <summary>
        /// ODO (% LocalB), as named in the parameter name, unit and format tables. The same code as
        /// ODO_LocalB.
        /// </summary>
        ODO_LPCT = ODO_LocalB,

        /// <summary>
        /// ODO % local (B). The same code as ODO_LocalB.
        /// </summary>
        ODOLocalB = ODO_LocalB,

        /// <summary>
        /// NH4+ -N (mV), as named in the parameter name, unit and format tables. The same code as
        /// NH4PLUS_MINUSN_mV.
        /// </summary>
        AMMONIUM_mv = NH4PLUS_MINUSN_mV,

        /// <summary>
        /// Ammonium NH4+ -N (mV). The same code as NH4PLUS_MINUSN_mV.
        /// </summary>
        ISE_NH4_mV = NH4PLUS_MINUSN_mV,

        /// <summary>
        /// NH4+ -N (mg/L), as named in the parameter name, unit and format tables. The same code as
        /// NH4PLUS_MINUSN_mg_L.
        /// </summary>
        AMMONIUM_mgl = NH4PLUS_MINUSN_mg_L,

        /// <summary>
        /// Ammonium NH4+ -N (mg / L). The same code as NH4PLUS_MINUSN_mg_L.
        /// </summary>
        ISE_NH4_mgL = NH4PLUS_MINUSN_mg_L,

        /// <summary>
        /// Nitrate NO3 -N (mV). The same code as NO3_MINUSN_mV.
        /// </summary>
        ISE_NO3_mV = NO3_MINUSN_mV,

        /// <summary>
        /// NO3 -N (mV), as named in the parameter name, unit and format tables. The same code as
        /// NO3_MINUSN_mV.
        /// </summary>
        Nitrate_mv = NO3_MINUSN_mV,

        /// <summary>
        /// Nitrate NO3 -N (mg / L). The same code as NO3_MINUSN_mg_L.
        /// </summary>
        ISE_NO3_mgL = NO3_MINUSN_mg_L,

        /// <summary>
        /// NO3 -N (mg/L), as named in the parameter name, unit and format tables. The same code as
        /// NO3_MINUSN_mg_L.
        /// </summary>
        Nitrate_mgl = NO3_MINUSN_mg_L,

        /// <summary>
        /// Chloride Cl- (mV). The same code as ClMINUS_mV.
        /// </summary>
        ISE_CL_mV = ClMINUS_mV,

        /// <summary>
        /// Cl- (mV), as named in the parameter name, unit and format tables. The same code as
        /// ClMINUS_mV.
        /// </summary>
        POTASSIUM_mv = ClMINUS_mV,

        /// <summary>
        /// Chloride Cl- (mg / L). The same code as ClMINUS_mg_L.
        /// </summary>
        ISE_CL_mgL = ClMINUS_mg_L,

        /// <summary>
        /// Cl- (mg/L), as named in the parameter name, unit and format tables. The same code as
        /// ClMINUS_mg_L.
        /// </summary>
        POTASSIUM_mgl = ClMINUS_mg_L,

        /// <summary>
        /// NH3 (mg/L), as named in the parameter name, unit and format tables. The same code as
        /// NH3_mg_L.
        /// </summary>
        Ammonium_mgnl = NH3_mg_L,

        /// <summary>
        /// Ammonia NH3 (mg / L). The same code as NH3_mg_L.
        /// </summary>
        ISE_NH3_mgL = NH3_mg_L,

        /// <summary>
        /// nLF conductivity (uS/cm). The same code as nLFCond_us_cm.
        /// </summary>
        NLF_COND = nLFCond_us_cm,

        /// <summary>
        /// nLFCond (µS/cm), as named in the parameter name, unit and format tables. The same code
        /// as nLFCond_us_cm.
        /// </summary>
        nLFCOND = nLFCond_us_cm,

        /// <summary>
        /// Sonde Sensor Power (mV), as named in the parameter name, unit and format tables. The
        /// same code as Sonde_Sensor_Pwr_mV.
        /// </summary>
        SENSORPWR = Sonde_Sensor_Pwr_mV,

        /// <summary>
        /// Sonde Real Time Clock (volt), as named in the parameter name, unit and format tables.
        /// The same code as Sonde_RTC_V.
        /// </summary>
        RTC_inv = Sonde_RTC_V,

        /// <summary>
        /// Air temperature, read at the barometer. The same code as Barom_Temp.
        /// </summary>
        AirTemperature = Barom_Temp,

        /// <summary>
        /// Barometer Temperature (°C), as named in the parameter name, unit and format tables. The
        /// same code as Barom_Temp.
        /// </summary>
        ODO_T = Barom_Temp,

        /// <summary>
        /// Resistivity (ohms-cm), as named in the parameter name, unit and format tables. The same
        /// code as Cond_Resistance_ohm.
        /// </summary>
        ODO_Resistivity = Cond_Resistance_ohm,

        /// <summary>
        /// Resistivity. The same code as Cond_Resistance_ohm.
        /// </summary>
        Resistivity = Cond_Resistance_ohm,

        /// <summary>
        /// ODO (ppm). The same code as ODO_ppm.
        /// </summary>
        ODOppm = ODO_ppm,

        /// <summary>
        /// Turbidty (NTU), as named in the parameter name, unit and format tables. The same code as
        /// Turb_NTU.
        /// </summary>
        ODO_NTU = Turb_NTU,

        /// <summary>
        /// Turbidity (NTU). The same code as Turb_NTU.
        /// </summary>
        Turbidity = Turb_NTU,

        /// <summary>
        /// Temporary Calibration Value, as named in the parameter name, unit and format tables. The
        /// same code as Temp_Cal.
        /// </summary>
        ODO_TempCal = Temp_Cal,

        /// <summary>
        /// Sigma (σ), as named in the parameter name, unit and format tables. The same code as
        /// Sigma.
        /// </summary>
        ODO_Sigma = Sigma,

        /// <summary>
        /// Sigma. The same code as Sigma.
        /// </summary>
        sigma = Sigma,

        /// <summary>
        /// Sigma-T (σ t), as named in the parameter name, unit and format tables. The same code as
        /// Sigma_T.
        /// </summary>
        ODO_Sigma_T = Sigma_T,

        /// <summary>
        /// Sigma-T. The same code as Sigma_T.
        /// </summary>
        sigmaT = Sigma_T,

        /// <summary>
        /// TDS (mg/L), as named in the parameter name, unit and format tables. The same code as
        /// TDS_mg_l.
        /// </summary>
        TDS = TDS_mg_l,

        /// <summary>
        /// Vertical Position (m), as named in the parameter name, unit and format tables. The same
        /// code as Vert_Pos_m.
        /// </summary>
        Conveyed_Position_M = Vert_Pos_m,

        /// <summary>
        /// Vertical position (m). The same code as Vert_Pos_m.
        /// </summary>
        POSITION_METERS = Vert_Pos_m,

        /// <summary>
        /// GPS Date, as named in the parameter name, unit and format tables. The same code as
        /// GPS_Date.
        /// </summary>
        GPS_DATE = GPS_Date,

        /// <summary>
        /// GPS Time, as named in the parameter name, unit and format tables. The same code as
        /// GPS_Time.
        /// </summary>
        GPS_TIME = GPS_Time,

        /// <summary>
        /// GPS altitude (m). The same code as GPS_Altitude_m.
        /// </summary>
        ALTITUDE_METERS = GPS_Altitude_m,

        /// <summary>
        /// Altitude (m), as named in the parameter name, unit and format tables. The same code as
        /// GPS_Altitude_m.
        /// </summary>
        Conveyed_Position_Meter = GPS_Altitude_m,

        /// <summary>
        /// Unknown (Unknown), as named in the parameter name, unit and format tables. The same code
        /// as Unknown.
        /// </summary>
        NotAssigned = Unknown,

        /// <summary>
        /// Salinity (ppt). The same code as Sal_ppt.
        /// </summary>
        SAL = Sal_ppt,

        /// <summary>
        /// Sal (ppt), as named in the parameter name, unit and format tables. The same code as
        /// Sal_ppt.
        /// </summary>
        Salinity_ppt = Sal_ppt,

        /// <summary>
        /// fDOM (ppb), as named in the parameter name, unit and format tables. The same code as
        /// FDOM_ppb.
        /// </summary>
        fDOM_QSU = FDOM_ppb,

        /// <summary>
        /// Temp (°F), as named in the parameter name, unit and format tables. The same code as
        /// Temp_F.
        /// </summary>
        Temp2 = Temp_F,

        /// <summary>
        /// Temperature (F). The same code as Temp_F.
        /// </summary>
        TEMP_F = Temp_F,

        /// <summary>
        /// Temp (K), as named in the parameter name, unit and format tables. The same code as
        /// Temp_K.
        /// </summary>
        Temp3 = Temp_K,

        /// <summary>
        /// Temperature (K). The same code as Temp_K.
        /// </summary>
        TEMP_K = Temp_K,

        /// <summary>
        /// Cond (mS/cm), as named in the parameter name, unit and format tables. The same code as
        /// Cond_ms_cm.
        /// </summary>
        COND_CellConstant = Cond_ms_cm,

        /// <summary>
        /// Conductivity (mS/cm). The same code as Cond_ms_cm.
        /// </summary>
        COND_mScm = Cond_ms_cm,

        /// <summary>
        /// Sp Cond (mS/cm), as named in the parameter name, unit and format tables. The same code
        /// as SPC_ms_cm.
        /// </summary>
        SPCOND_35mScm = SPC_ms_cm,

        /// <summary>
        /// Specific conductance (mS/cm). The same code as SPC_ms_cm.
        /// </summary>
        SPCOND_mScm = SPC_ms_cm,

        /// <summary>
        /// nLFCond (mS/cm), as named in the parameter name, unit and format tables. The same code
        /// as nLFCond_ms_cm.
        /// </summary>
        COND_CellConstant2 = nLFCond_ms_cm,

        /// <summary>
        /// nLF conductivity (mS/cm). The same code as nLFCond_ms_cm.
        /// </summary>
        NLF_COND_mScm = nLFCond_ms_cm,

        /// <summary>
        /// Total dissolved solids (kg / L). The same code as TDS_kg_l.
        /// </summary>
        TDS_kgL = TDS_kg_l,

        /// <summary>
        /// TDS (Kg/L), as named in the parameter name, unit and format tables. The same code as
        /// TDS_kg_l.
        /// </summary>
        TDS_Kmano_Liter = TDS_kg_l,

        /// <summary>
        /// TDS (g/L), as named in the parameter name, unit and format tables. The same code as
        /// TDS_g_l.
        /// </summary>
        TDS_USER = TDS_g_l,

        /// <summary>
        /// Pressure (bar a), as named in the parameter name, unit and format tables. The same code
        /// as Press_bar_a.
        /// </summary>
        Barometric_Pressure_compensated_Bara = Press_bar_a,

        /// <summary>
        /// Pressure (bar g), as named in the parameter name, unit and format tables. The same code
        /// as Press_bar_g.
        /// </summary>
        Barometric_Pressure_compensated_Barg = Press_bar_g,

        /// <summary>
        /// Depth (ft). The same code as Depth_ft.
        /// </summary>
        DEPTH_FEET = Depth_ft,

        /// <summary>
        /// Depth (ft), as named in the parameter name, unit and format tables. The same code as
        /// Depth_ft.
        /// </summary>
        DEPTH_FT = Depth_ft,

        /// <summary>
        /// Depth (ft). The same code as Depth_ft.
        /// </summary>
        DepthFeet = Depth_ft,

        /// <summary>
        /// Barometric pressure (hPa, the same unit as mbar). The same code as Baro_mbar.
        /// </summary>
        Barometer_hPa = Baro_mbar,

        /// <summary>
        /// Barometer (mbars), as named in the parameter name, unit and format tables. The same code
        /// as Baro_mbar.
        /// </summary>
        PRESSURE_mbars_f = Baro_mbar,

        /// <summary>
        /// Barometric pressure (psi). The same code as Baro_psi.
        /// </summary>
        Barometer_psia = Baro_psi,

        /// <summary>
        /// Barometer (psi), as named in the parameter name, unit and format tables. The same code
        /// as Baro_psi.
        /// </summary>
        PRESSURE_psia_f = Baro_psi,

        /// <summary>
        /// Barometric pressure (inHg). The same code as Baro_inHg.
        /// </summary>
        Barometer_inHg = Baro_inHg,

        /// <summary>
        /// Barometer (inHg), as named in the parameter name, unit and format tables. The same code
        /// as Baro_inHg.
        /// </summary>
        PRESSURE_hg_f = Baro_inHg,

        /// <summary>
        /// Barometer (Atm), as named in the parameter name, unit and format tables. The same code
        /// as Baro_atm.
        /// </summary>
        PRESSURE_ADREMOTE = Baro_atm,

        /// <summary>
        /// Barometric pressure (kPa). The same code as Baro_kpa.
        /// </summary>
        Barometer_kPa = Baro_kpa,

        /// <summary>
        /// Barometer (kPa), as named in the parameter name, unit and format tables. The same code
        /// as Baro_kpa.
        /// </summary>
        PRESSURE_kpa_f = Baro_kpa,

        /// <summary>
        /// Total suspended solids (g / L). The same code as Turb_TSS_g_L.
        /// </summary>
        TSS_gL = Turb_TSS_g_L,

        /// <summary>
        /// TSS (g/L), as named in the parameter name, unit and format tables. The same code as
        /// Turb_TSS_g_L.
        /// </summary>
        TSS_USER = Turb_TSS_g_L,

        /// <summary>
        /// All, as named in the parameter name, unit and format tables. The same code as All.
        /// </summary>
        Allparams = All,

        /// <summary>
        /// Vertical Position (ft), as named in the parameter name, unit and format tables. The same
        /// code as Vert_Pos_ft.
        /// </summary>
        Conveyed_Position_Ft = Vert_Pos_ft,

        /// <summary>
        /// Vertical position (ft). The same code as Vert_Pos_ft.
        /// </summary>
        POSITION_FEET = Vert_Pos_ft,

        /// <summary>
        /// GPS altitude (ft). The same code as GPS_Altitude_ft.
        /// </summary>
        ALTITUDE_FEET = GPS_Altitude_ft,

        /// <summary>
        /// Altitude (ft), as named in the parameter name, unit and format tables. The same code as
        /// GPS_Altitude_ft.
        /// </summary>
        Conveyed_Position_Foot = GPS_Altitude_ft,

        #endregion

        #region Codes with no device code

        /// <summary>
        /// No parameter, for example where a data point names none. No other code is 0.
        /// </summary>
        None = 0,

        /// <summary>
        /// Accepted FDOM Value, an EXO parameter given its own display format. Codes in this region
        /// are used by the application only; they are numbered from 0x0FFFFE01, below the secondary
        /// units.
        /// </summary>
        AcceptedFDOMValue = 0x0FFFFE01,

        /// <summary>
        /// BACKROUND FLUORESCENCE COEFF, an EXO parameter given its own display format.
        /// </summary>
        BACKROUND_FLUORESCENCE_COEFF = 0x0FFFFE02,

        /// <summary>
        /// BGA Chlorophyll Hold Off Calculation, an EXO parameter given its own display format.
        /// </summary>
        BGAChlorophyllHoldOffCalculation = 0x0FFFFE03,

        /// <summary>
        /// BLUE GREEN ALGAE PC PPB, an EXO parameter given its own display format.
        /// </summary>
        BLUE_GREEN_ALGAE_PC_PPB = 0x0FFFFE04,

        /// <summary>
        /// C13 PERCENT, an EXO parameter given its own display format.
        /// </summary>
        C13_PERCENT = 0x0FFFFE05,

        /// <summary>
        /// CHLOROPHYLL LIVE, an EXO parameter given its own display format.
        /// </summary>
        CHLOROPHYLL_LIVE = 0x0FFFFE06,

        /// <summary>
        /// Device Errors, an EXO parameter given its own display format.
        /// </summary>
        DeviceErrors = 0x0FFFFE07,

        /// <summary>
        /// Display Conductance USPERCM, an EXO parameter given its own display format.
        /// </summary>
        Display_Conductance_USPERCM = 0x0FFFFE08,

        /// <summary>
        /// Display EXO Start Up Stabilizing Delay Time, an EXO parameter given its own display
        /// format.
        /// </summary>
        Display_EXO_Start_Up_Stabilizing_Delay_Time = 0x0FFFFE09,

        /// <summary>
        /// Display EXO Dissolved Oxygen With Offset MILLIGRAMSPERL, an EXO parameter given its own
        /// display format.
        /// </summary>
        Display_EXODissolvedOxygenWithOffset_MILLIGRAMSPERL = 0x0FFFFE0A,

        /// <summary>
        /// Display p H, an EXO parameter given its own display format.
        /// </summary>
        Display_pH = 0x0FFFFE0B,

        /// <summary>
        /// Display Temperature DEG C, an EXO parameter given its own display format.
        /// </summary>
        Display_Temperature_DEG_C = 0x0FFFFE0C,

        /// <summary>
        /// Display Total Susp Solids GRAMSPERL, an EXO parameter given its own display format.
        /// </summary>
        Display_TotalSuspSolids_GRAMSPERL = 0x0FFFFE0D,

        /// <summary>
        /// Display Turbidity BVR FNU, an EXO parameter given its own display format.
        /// </summary>
        Display_TurbidityBVR_FNU = 0x0FFFFE0E,

        /// <summary>
        /// Display Turbidity EXO FNU, an EXO parameter given its own display format.
        /// </summary>
        Display_TurbidityEXO_FNU = 0x0FFFFE0F,

        /// <summary>
        /// EXO BATTERY V, an EXO parameter given its own display format.
        /// </summary>
        EXO_BATTERY_V = 0x0FFFFE10,

        /// <summary>
        /// EXO BGA PC PE PPB ABSOLUTE COEFF, an EXO parameter given its own display format.
        /// </summary>
        EXO_BGA_PC_PE_PPB_ABSOLUTE_COEFF = 0x0FFFFE11,

        /// <summary>
        /// EXO BGA PC PE PPB ADDED COEFF, an EXO parameter given its own display format.
        /// </summary>
        EXO_BGA_PC_PE_PPB_ADDED_COEFF = 0x0FFFFE12,

        /// <summary>
        /// EXO BGA PC RFU, an EXO parameter given its own display format.
        /// </summary>
        EXO_BGA_PC_RFU = 0x0FFFFE13,

        /// <summary>
        /// EXO CHLOROPHYLL RFU, an EXO parameter given its own display format.
        /// </summary>
        EXO_CHLOROPHYLL_RFU = 0x0FFFFE14,

        /// <summary>
        /// EXO DISSOLVED OXYGEN SATURATION PERCENT, an EXO parameter given its own display format.
        /// </summary>
        EXO_DISSOLVED_OXYGEN_SATURATION_PERCENT = 0x0FFFFE15,

        /// <summary>
        /// EXO DISSOLVED OXYGEN USE OFFSET, an EXO parameter given its own display format.
        /// </summary>
        EXO_DISSOLVED_OXYGEN_USE_OFFSET = 0x0FFFFE16,

        /// <summary>
        /// EXO f DOM Post Park Checks Coefficient, an EXO parameter given its own display format.
        /// </summary>
        EXO_fDOMPostParkChecksCoefficient = 0x0FFFFE17,

        /// <summary>
        /// EXO f DOM Post Park Checks Median Counts, an EXO parameter given its own display format.
        /// </summary>
        EXO_fDOMPostParkChecksMedianCounts = 0x0FFFFE18,

        /// <summary>
        /// EXO f DOM Pre Park Checks Coefficient, an EXO parameter given its own display format.
        /// </summary>
        EXO_fDOMPreParkChecksCoefficient = 0x0FFFFE19,

        /// <summary>
        /// EXO f DOM Pre Park Checks Median Counts, an EXO parameter given its own display format.
        /// </summary>
        EXO_fDOMPreParkChecksMedianCounts = 0x0FFFFE1A,

        /// <summary>
        /// EXO ODO Post Park Checks Air Cal Factor, an EXO parameter given its own display format.
        /// </summary>
        EXO_ODOPostParkChecksAirCalFactor = 0x0FFFFE1B,

        /// <summary>
        /// EXO ODO Post Park Checks Air Mean Partial Pressure, an EXO parameter given its own
        /// display format.
        /// </summary>
        EXO_ODOPostParkChecksAirMeanPartialPressure = 0x0FFFFE1C,

        /// <summary>
        /// EXO ODO Post Park Checks Air Mean Temperature, an EXO parameter given its own display
        /// format.
        /// </summary>
        EXO_ODOPostParkChecksAirMeanTemperature = 0x0FFFFE1D,

        /// <summary>
        /// EXO ODO Post Park Checks Saturated MV, an EXO parameter given its own display format.
        /// </summary>
        EXO_ODOPostParkChecksSaturatedMV = 0x0FFFFE1E,

        /// <summary>
        /// EXO ODO Post Park Checks Unsaturated MV, an EXO parameter given its own display format.
        /// </summary>
        EXO_ODOPostParkChecksUnsaturatedMV = 0x0FFFFE1F,

        /// <summary>
        /// EXO ODO Pre Park Checks Air Cal Factor, an EXO parameter given its own display format.
        /// </summary>
        EXO_ODOPreParkChecksAirCalFactor = 0x0FFFFE20,

        /// <summary>
        /// EXO ODO Pre Park Checks Air Mean Partial Pressure, an EXO parameter given its own
        /// display format.
        /// </summary>
        EXO_ODOPreParkChecksAirMeanPartialPressure = 0x0FFFFE21,

        /// <summary>
        /// EXO ODO Pre Park Checks Air Mean Temperature, an EXO parameter given its own display
        /// format.
        /// </summary>
        EXO_ODOPreParkChecksAirMeanTemperature = 0x0FFFFE22,

        /// <summary>
        /// EXO ODO Pre Park Checks Saturated MV, an EXO parameter given its own display format.
        /// </summary>
        EXO_ODOPreParkChecksSaturatedMV = 0x0FFFFE23,

        /// <summary>
        /// EXO ORP MILLIVOLT, an EXO parameter given its own display format.
        /// </summary>
        EXO_ORP_MILLIVOLT = 0x0FFFFE24,

        /// <summary>
        /// EXO ORP SDI12 ADDR, an EXO parameter given its own display format.
        /// </summary>
        EXO_ORP_SDI12_ADDR = 0x0FFFFE25,

        /// <summary>
        /// EXO p H Park Check Flag, an EXO parameter given its own display format.
        /// </summary>
        EXO_pHParkCheckFlag = 0x0FFFFE26,

        /// <summary>
        /// EXO p H Post Park Checks Y Intercept, an EXO parameter given its own display format.
        /// </summary>
        EXO_pHPostParkChecksYIntercept = 0x0FFFFE27,

        /// <summary>
        /// EXO RDO c AL Data Air Cal Temp, an EXO parameter given its own display format.
        /// </summary>
        EXO_RDO_cALDataAirCalTemp = 0x0FFFFE28,

        /// <summary>
        /// EXO RDO c AL Data Gain, an EXO parameter given its own display format.
        /// </summary>
        EXO_RDO_cALDataGain = 0x0FFFFE29,

        /// <summary>
        /// EXO RDO c AL Data Gain Cal, an EXO parameter given its own display format.
        /// </summary>
        EXO_RDO_cALDataGainCal = 0x0FFFFE2A,

        /// <summary>
        /// EXO RDO Post Park Checks Saturated Phase, an EXO parameter given its own display format.
        /// </summary>
        EXO_RDOPostParkChecksSaturatedPhase = 0x0FFFFE2B,

        /// <summary>
        /// EXO RDO Post Park Checks Temperature Compensated Phase Reference, an EXO parameter given
        /// its own display format.
        /// </summary>
        EXO_RDOPostParkChecksTemperatureCompensatedPhaseReference = 0x0FFFFE2C,

        /// <summary>
        /// EXO RDO Post Park Checks Temperature Compensated Phase Reference Voltage, an EXO
        /// parameter given its own display format.
        /// </summary>
        EXO_RDOPostParkChecksTemperatureCompensatedPhaseReferenceVoltage = 0x0FFFFE2D,

        /// <summary>
        /// EXO RDO Post Park Checks Uncompensated Phase, an EXO parameter given its own display
        /// format.
        /// </summary>
        EXO_RDOPostParkChecksUncompensatedPhase = 0x0FFFFE2E,

        /// <summary>
        /// EXO RDO Post Park Checks Uncompensated Phase Reference, an EXO parameter given its own
        /// display format.
        /// </summary>
        EXO_RDOPostParkChecksUncompensatedPhaseReference = 0x0FFFFE2F,

        /// <summary>
        /// EXO RDO Post Park Checks Uncompensated Phase Reference Voltage, an EXO parameter given
        /// its own display format.
        /// </summary>
        EXO_RDOPostParkChecksUncompensatedPhaseReferenceVoltage = 0x0FFFFE30,

        /// <summary>
        /// EXO RDO Post Park Checks Unsaturated Phase, an EXO parameter given its own display
        /// format.
        /// </summary>
        EXO_RDOPostParkChecksUnsaturatedPhase = 0x0FFFFE31,

        /// <summary>
        /// EXO RDO Pre Park Checks Saturated Phase, an EXO parameter given its own display format.
        /// </summary>
        EXO_RDOPreParkChecksSaturatedPhase = 0x0FFFFE32,

        /// <summary>
        /// EXO RDO Pre Park Checks Temperature Compensated DO, an EXO parameter given its own
        /// display format.
        /// </summary>
        EXO_RDOPreParkChecksTemperatureCompensatedDO = 0x0FFFFE33,

        /// <summary>
        /// EXO RDO Pre Park Checks Temperature Compensated Phase, an EXO parameter given its own
        /// display format.
        /// </summary>
        EXO_RDOPreParkChecksTemperatureCompensatedPhase = 0x0FFFFE34,

        /// <summary>
        /// EXO RDO Pre Park Checks Temperature Compensated Phase Reference, an EXO parameter given
        /// its own display format.
        /// </summary>
        EXO_RDOPreParkChecksTemperatureCompensatedPhaseReference = 0x0FFFFE35,

        /// <summary>
        /// EXO RDO Pre Park Checks Temperature Compensated Phase Reference Voltage, an EXO
        /// parameter given its own display format.
        /// </summary>
        EXO_RDOPreParkChecksTemperatureCompensatedPhaseReferenceVoltage = 0x0FFFFE36,

        /// <summary>
        /// EXO RDO Pre Park Checks Uncompensated DO, an EXO parameter given its own display format.
        /// </summary>
        EXO_RDOPreParkChecksUncompensatedDO = 0x0FFFFE37,

        /// <summary>
        /// EXO RDO Pre Park Checks Uncompensated Phase, an EXO parameter given its own display
        /// format.
        /// </summary>
        EXO_RDOPreParkChecksUncompensatedPhase = 0x0FFFFE38,

        /// <summary>
        /// EXO RDO Pre Park Checks Uncompensated Phase Reference, an EXO parameter given its own
        /// display format.
        /// </summary>
        EXO_RDOPreParkChecksUncompensatedPhaseReference = 0x0FFFFE39,

        /// <summary>
        /// EXO RDO Pre Park Checks Uncompensated Phase Reference Voltage, an EXO parameter given
        /// its own display format.
        /// </summary>
        EXO_RDOPreParkChecksUncompensatedPhaseReferenceVoltage = 0x0FFFFE3A,

        /// <summary>
        /// EXO RDO Pre Park Checks Unsaturated Phase, an EXO parameter given its own display
        /// format.
        /// </summary>
        EXO_RDOPreParkChecksUnsaturatedPhase = 0x0FFFFE3B,

        /// <summary>
        /// EXO RHODAMINE WT PPB, an EXO parameter given its own display format.
        /// </summary>
        EXO_RHODAMINE_WT_PPB = 0x0FFFFE3C,

        /// <summary>
        /// EXO SDI12 ADDR, an EXO parameter given its own display format.
        /// </summary>
        EXO_SDI12_ADDR = 0x0FFFFE3D,

        /// <summary>
        /// EXO SP CONDUCTIVITY MSPERCM, an EXO parameter given its own display format.
        /// </summary>
        EXO_SP_CONDUCTIVITY_MSPERCM = 0x0FFFFE3E,

        /// <summary>
        /// EXO SPECIFIC CONDUCTANCE USE COND TEMP, an EXO parameter given its own display format.
        /// </summary>
        EXO_SPECIFIC_CONDUCTANCE_USE_COND_TEMP = 0x0FFFFE3F,

        /// <summary>
        /// EXO SPECIFIC CONDUCTANCE USE SP COND TEMP, an EXO parameter given its own display
        /// format.
        /// </summary>
        EXO_SPECIFIC_CONDUCTANCE_USE_SP_COND_TEMP = 0x0FFFFE40,

        /// <summary>
        /// EXO STATUS FLAGS, an EXO parameter given its own display format.
        /// </summary>
        EXO_STATUS_FLAGS = 0x0FFFFE41,

        /// <summary>
        /// EXO TDS GPERL, an EXO parameter given its own display format.
        /// </summary>
        EXO_TDS_GPERL = 0x0FFFFE42,

        /// <summary>
        /// EXO Temperature Park Checks Coefficient, an EXO parameter given its own display format.
        /// </summary>
        EXO_TemperatureParkChecksCoefficient = 0x0FFFFE43,

        /// <summary>
        /// EXO Temperature Park Checks Zero Offset, an EXO parameter given its own display format.
        /// </summary>
        EXO_TemperatureParkChecksZeroOffset = 0x0FFFFE44,

        /// <summary>
        /// EXO Temperature Pre Park Checks Zero Offset, an EXO parameter given its own display
        /// format.
        /// </summary>
        EXO_TemperaturePreParkChecksZeroOffset = 0x0FFFFE45,

        /// <summary>
        /// EXO TRUE CHL CALIBRATION OFFSET, an EXO parameter given its own display format.
        /// </summary>
        EXO_TRUE_CHL_CALIBRATION_OFFSET = 0x0FFFFE46,

        /// <summary>
        /// EXO TURBIDITY CENSORED, an EXO parameter given its own display format.
        /// </summary>
        EXO_TURBIDITY_CENSORED = 0x0FFFFE47,

        /// <summary>
        /// EXO Turbidity Post Park Checks Coefficient, an EXO parameter given its own display
        /// format.
        /// </summary>
        EXO_TurbidityPostParkChecksCoefficient = 0x0FFFFE48,

        /// <summary>
        /// EXO Turbidity Post Park Checks Median Counts, an EXO parameter given its own display
        /// format.
        /// </summary>
        EXO_TurbidityPostParkChecksMedianCounts = 0x0FFFFE49,

        /// <summary>
        /// EXO Turbidity Pre Park Checks Coefficient, an EXO parameter given its own display
        /// format.
        /// </summary>
        EXO_TurbidityPreParkChecksCoefficient = 0x0FFFFE4A,

        /// <summary>
        /// EXO TWO PORT FDOM RFU, an EXO parameter given its own display format.
        /// </summary>
        EXO_TWO_PORT_FDOM_RFU = 0x0FFFFE4B,

        /// <summary>
        /// EXO Turbidity NAN Corrected, an EXO parameter given its own display format.
        /// </summary>
        EXOTurbidityNANCorrected = 0x0FFFFE4C,

        /// <summary>
        /// FDOM 14350 26000 RFU, an EXO parameter given its own display format.
        /// </summary>
        FDOM_14350_26000_RFU = 0x0FFFFE4D,

        /// <summary>
        /// FDOM COEFF, an EXO parameter given its own display format.
        /// </summary>
        FDOM_COEFF = 0x0FFFFE4E,

        /// <summary>
        /// FDOM EXCEPTION, an EXO parameter given its own display format.
        /// </summary>
        FDOM_EXCEPTION = 0x0FFFFE4F,

        /// <summary>
        /// FDOM QSD SHIFT, an EXO parameter given its own display format.
        /// </summary>
        FDOM_QSD_SHIFT = 0x0FFFFE50,

        /// <summary>
        /// GAIN APPLIED, an EXO parameter given its own display format.
        /// </summary>
        GAIN_APPLIED = 0x0FFFFE51,

        /// <summary>
        /// Involtage V, an EXO parameter given its own display format.
        /// </summary>
        Involtage_V = 0x0FFFFE52,

        /// <summary>
        /// Outvoltage V, an EXO parameter given its own display format.
        /// </summary>
        Outvoltage_V = 0x0FFFFE53,

        /// <summary>
        /// RDOMED SATURATION, an EXO parameter given its own display format.
        /// </summary>
        RDOMED_SATURATION = 0x0FFFFE54,

        /// <summary>
        /// RDO Temperature Hold Off Calculation, an EXO parameter given its own display format.
        /// </summary>
        RDOTemperatureHoldOffCalculation = 0x0FFFFE55,

        /// <summary>
        /// Rhodamine Post Park Checks Zero Offset, an EXO parameter given its own display format.
        /// </summary>
        RhodaminePostParkChecksZeroOffset = 0x0FFFFE56,

        /// <summary>
        /// Rhodamine Pre Park Checks Zero Offset, an EXO parameter given its own display format.
        /// </summary>
        RhodaminePreParkChecksZeroOffset = 0x0FFFFE57,

        /// <summary>
        /// Triple Tens P MAX, an EXO parameter given its own display format.
        /// </summary>
        TripleTensP_MAX = 0x0FFFFE58,

        /// <summary>
        /// Triple Tens P MIN, an EXO parameter given its own display format.
        /// </summary>
        TripleTensP_MIN = 0x0FFFFE59,

        /// <summary>
        /// Triple Tens P NORM, an EXO parameter given its own display format.
        /// </summary>
        TripleTensP_NORM = 0x0FFFFE5A,

        /// <summary>
        /// TRUE FDOM QSD ABSOLUTE QS, an EXO parameter given its own display format.
        /// </summary>
        TRUE_FDOM_QSD_ABSOLUTE_QS = 0x0FFFFE5B,

        /// <summary>
        /// Turb Fluoro Hold Off Calc, an EXO parameter given its own display format.
        /// </summary>
        TurbFluoroHoldOffCalc = 0x0FFFFE5C,

        /// <summary>
        /// Turbidity Hold Off Calculation, an EXO parameter given its own display format.
        /// </summary>
        TurbidityHoldOffCalculation = 0x0FFFFE5D,

        /// <summary>
        /// UNCALIBRATED FDOM USE OFFSET, an EXO parameter given its own display format.
        /// </summary>
        UNCALIBRATED_FDOM_USE_OFFSET = 0x0FFFFE5E,

        /// <summary>
        /// UV POST CLEAN FLAG, an EXO parameter given its own display format.
        /// </summary>
        UV_POST_CLEAN_FLAG = 0x0FFFFE5F,

        /// <summary>
        /// Conductivity Live, a parameter given its own chart colour.
        /// </summary>
        ConductivityLive = 0x0FFFFE60,

        /// <summary>
        /// Conductivity Offsetm S Per Cm, a parameter given its own chart colour.
        /// </summary>
        ConductivityOffsetmSPerCm = 0x0FFFFE61,

        /// <summary>
        /// Demod R Live, a parameter given its own chart colour.
        /// </summary>
        DemodRLive = 0x0FFFFE62,

        /// <summary>
        /// Density, a parameter given its own chart colour.
        /// </summary>
        Density = 0x0FFFFE63,

        /// <summary>
        /// Depth Live, a parameter given its own chart colour.
        /// </summary>
        DepthLive = 0x0FFFFE64,

        /// <summary>
        /// Depth Readout, a parameter given its own chart colour.
        /// </summary>
        DepthReadout = 0x0FFFFE65,

        /// <summary>
        /// DODPC IODO, a parameter given its own chart colour.
        /// </summary>
        DODPC_IODO = 0x0FFFFE66,

        /// <summary>
        /// DODPC ODO Sat, a parameter given its own chart colour.
        /// </summary>
        DODPC_ODOSat = 0x0FFFFE67,

        /// <summary>
        /// DODPC Temp C, a parameter given its own chart colour.
        /// </summary>
        DODPC_TempC = 0x0FFFFE68,

        /// <summary>
        /// DO Live, a parameter given its own chart colour.
        /// </summary>
        DOLive = 0x0FFFFE69,

        /// <summary>
        /// DO Per Cent, a parameter given its own chart colour.
        /// </summary>
        DOPerCent = 0x0FFFFE6A,

        /// <summary>
        /// Drift, a parameter given its own chart colour.
        /// </summary>
        Drift = 0x0FFFFE6B,

        /// <summary>
        /// FDOM, a parameter given its own chart colour.
        /// </summary>
        FDOM = 0x0FFFFE6C,

        /// <summary>
        /// FDOM Live, a parameter given its own chart colour.
        /// </summary>
        FDOMLive = 0x0FFFFE6D,

        /// <summary>
        /// IDO, a parameter given its own chart colour.
        /// </summary>
        IDO = 0x0FFFFE6E,

        /// <summary>
        /// Intracellular O2, a parameter given its own chart colour.
        /// </summary>
        IntracellularO2 = 0x0FFFFE6F,

        /// <summary>
        /// IODO, a parameter given its own chart colour.
        /// </summary>
        IODO = 0x0FFFFE70,

        /// <summary>
        /// IOR, a parameter given its own chart colour.
        /// </summary>
        IOR = 0x0FFFFE71,

        /// <summary>
        /// ISEA3, a parameter given its own chart colour.
        /// </summary>
        ISEA3 = 0x0FFFFE72,

        /// <summary>
        /// ISE Aq, a parameter given its own chart colour.
        /// </summary>
        ISEAq = 0x0FFFFE73,

        /// <summary>
        /// ISE Expire W, a parameter given its own chart colour.
        /// </summary>
        ISEExpireW = 0x0FFFFE74,

        /// <summary>
        /// ISE Gen, a parameter given its own chart colour.
        /// </summary>
        ISEGen = 0x0FFFFE75,

        /// <summary>
        /// ISE Ideal Slope, a parameter given its own chart colour.
        /// </summary>
        ISEIdealSlope = 0x0FFFFE76,

        /// <summary>
        /// ISEMV, a parameter given its own chart colour.
        /// </summary>
        ISEMV = 0x0FFFFE77,

        /// <summary>
        /// ISE Offset, a parameter given its own chart colour.
        /// </summary>
        ISEOffset = 0x0FFFFE78,

        /// <summary>
        /// ISE Percent Ideal, a parameter given its own chart colour.
        /// </summary>
        ISEPercentIdeal = 0x0FFFFE79,

        /// <summary>
        /// ISE Percent Slope, a parameter given its own chart colour.
        /// </summary>
        ISEPercentSlope = 0x0FFFFE7A,

        /// <summary>
        /// ISE Sample Counter, a parameter given its own chart colour.
        /// </summary>
        ISESampleCounter = 0x0FFFFE7B,

        /// <summary>
        /// ISE Slope, a parameter given its own chart colour.
        /// </summary>
        ISESlope = 0x0FFFFE7C,

        /// <summary>
        /// ISE Species Id, a parameter given its own chart colour.
        /// </summary>
        ISESpeciesId = 0x0FFFFE7D,

        /// <summary>
        /// ISE Stable W, a parameter given its own chart colour.
        /// </summary>
        ISEStableW = 0x0FFFFE7E,

        /// <summary>
        /// ISET, a parameter given its own chart colour.
        /// </summary>
        ISET = 0x0FFFFE7F,

        /// <summary>
        /// IS Eu, a parameter given its own chart colour.
        /// </summary>
        ISEu = 0x0FFFFE80,

        /// <summary>
        /// ISEY Intercept, a parameter given its own chart colour.
        /// </summary>
        ISEYIntercept = 0x0FFFFE81,

        /// <summary>
        /// m V, a parameter given its own chart colour.
        /// </summary>
        mV = 0x0FFFFE82,

        /// <summary>
        /// NAO, a parameter given its own chart colour.
        /// </summary>
        NAO = 0x0FFFFE83,

        /// <summary>
        /// NDO, a parameter given its own chart colour.
        /// </summary>
        NDO = 0x0FFFFE84,

        /// <summary>
        /// NTU, a parameter given its own chart colour.
        /// </summary>
        NTU = 0x0FFFFE85,

        /// <summary>
        /// ODO, a parameter given its own chart colour.
        /// </summary>
        ODO = 0x0FFFFE86,

        /// <summary>
        /// ODO Cal, a parameter given its own chart colour.
        /// </summary>
        ODOCal = 0x0FFFFE87,

        /// <summary>
        /// ODO Delta Temp, a parameter given its own chart colour.
        /// </summary>
        ODODeltaTemp = 0x0FFFFE88,

        /// <summary>
        /// ODO Delta US, a parameter given its own chart colour.
        /// </summary>
        ODODeltaUS = 0x0FFFFE89,

        /// <summary>
        /// ODO Live, a parameter given its own chart colour.
        /// </summary>
        ODOLive = 0x0FFFFE8A,

        /// <summary>
        /// ODO Live Adjusted, a parameter given its own chart colour.
        /// </summary>
        ODOLiveAdjusted = 0x0FFFFE8B,

        /// <summary>
        /// ODO Per Cent, a parameter given its own chart colour.
        /// </summary>
        ODOPerCent = 0x0FFFFE8C,

        /// <summary>
        /// ODO Sat Live, a parameter given its own chart colour.
        /// </summary>
        ODOSatLive = 0x0FFFFE8D,

        /// <summary>
        /// ODO Sat Live Adjusted, a parameter given its own chart colour.
        /// </summary>
        ODOSatLiveAdjusted = 0x0FFFFE8E,

        /// <summary>
        /// ODO Tau, a parameter given its own chart colour.
        /// </summary>
        ODOTau = 0x0FFFFE8F,

        /// <summary>
        /// ODOUS, a parameter given its own chart colour.
        /// </summary>
        ODOUS = 0x0FFFFE90,

        /// <summary>
        /// Offset ORP, a parameter given its own chart colour.
        /// </summary>
        OffsetORP = 0x0FFFFE91,

        /// <summary>
        /// Optical Saturation, a parameter given its own chart colour.
        /// </summary>
        OpticalSaturation = 0x0FFFFE92,

        /// <summary>
        /// Orange Red, a parameter given its own chart colour.
        /// </summary>
        OrangeRed = 0x0FFFFE93,

        /// <summary>
        /// Orchid, a parameter given its own chart colour.
        /// </summary>
        Orchid = 0x0FFFFE94,

        /// <summary>
        /// ORP Cal, a parameter given its own chart colour.
        /// </summary>
        ORPCal = 0x0FFFFE95,

        /// <summary>
        /// ORP Latest Cal, a parameter given its own chart colour.
        /// </summary>
        ORPLatestCal = 0x0FFFFE96,

        /// <summary>
        /// ORP Live, a parameter given its own chart colour.
        /// </summary>
        ORPLive = 0x0FFFFE97,

        /// <summary>
        /// ORP Live Latest Cal, a parameter given its own chart colour.
        /// </summary>
        ORPLiveLatestCal = 0x0FFFFE98,

        /// <summary>
        /// Outside Density, a parameter given its own chart colour.
        /// </summary>
        OutsideDensity = 0x0FFFFE99,

        /// <summary>
        /// Outside Pressure, a parameter given its own chart colour.
        /// </summary>
        OutsidePressure = 0x0FFFFE9A,

        /// <summary>
        /// Outside Pressure Extended, a parameter given its own chart colour.
        /// </summary>
        OutsidePressureExtended = 0x0FFFFE9B,

        /// <summary>
        /// Per Cent, a parameter given its own chart colour.
        /// </summary>
        PerCent = 0x0FFFFE9C,

        /// <summary>
        /// Percent Ph Live, a parameter given its own chart colour.
        /// </summary>
        PercentPhLive = 0x0FFFFE9D,

        /// <summary>
        /// p H Orp Temp, a parameter given its own chart colour.
        /// </summary>
        pHOrpTemp = 0x0FFFFE9E,

        /// <summary>
        /// p H Solution Temp, a parameter given its own chart colour.
        /// </summary>
        pHSolutionTemp = 0x0FFFFE9F,

        /// <summary>
        /// Ref ADC Av, a parameter given its own chart colour.
        /// </summary>
        RefADCAv = 0x0FFFFEA0,

        /// <summary>
        /// Ref ADC Dark, a parameter given its own chart colour.
        /// </summary>
        RefADCDark = 0x0FFFFEA1,

        /// <summary>
        /// RFU, a parameter given its own chart colour.
        /// </summary>
        RFU = 0x0FFFFEA2,

        /// <summary>
        /// Salinity Live, a parameter given its own chart colour.
        /// </summary>
        SalinityLive = 0x0FFFFEA3,

        /// <summary>
        /// Self Aiding Air Carbonation Zero, a parameter given its own chart colour.
        /// </summary>
        SelfAidingAir_CarbonationZero = 0x0FFFFEA4,

        /// <summary>
        /// Specific Conductivity, a parameter given its own chart colour.
        /// </summary>
        SpecificConductivity = 0x0FFFFEA5,

        /// <summary>
        /// System Barometer, a parameter given its own chart colour.
        /// </summary>
        SystemBarometer = 0x0FFFFEA6,

        /// <summary>
        /// System Battery, a parameter given its own chart colour.
        /// </summary>
        SystemBattery = 0x0FFFFEA7,

        /// <summary>
        /// System RFU, a parameter given its own chart colour.
        /// </summary>
        SystemRFU = 0x0FFFFEA8,

        /// <summary>
        /// Temp C, a parameter given its own chart colour.
        /// </summary>
        TempC = 0x0FFFFEA9,

        /// <summary>
        /// Temperature Offset, a parameter given its own chart colour.
        /// </summary>
        TemperatureOffset = 0x0FFFFEAA,

        /// <summary>
        /// Temp Offset, a parameter given its own chart colour.
        /// </summary>
        TempOffset = 0x0FFFFEAB,

        /// <summary>
        /// Turbidity Offset, a parameter given its own chart colour.
        /// </summary>
        TurbidityOffset = 0x0FFFFEAC,

        /// <summary>
        /// unit, a parameter given its own chart colour.
        /// </summary>
        unit = 0x0FFFFEAD,

        /// <summary>
        /// Vrms, a parameter given its own chart colour.
        /// </summary>
        Vrms = 0x0FFFFEAE,

        #endregion
    }
}
