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

        #endregion
    }
}
