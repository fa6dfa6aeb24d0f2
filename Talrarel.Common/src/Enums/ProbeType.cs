namespace Talrarel.Common.Enums
{
    /// <summary>
    /// TALRAREL known devices
    /// </summary>
    public enum ProbeType
    {
        /// <summary>
        /// All is 0, which makes it the default value of an uninitialised ProbeType field.
        /// </summary>
        All = 0,

        /// <summary>
        /// The values are explicit and written in decimal; a new member must use a value not
        /// already taken in this enum.
        /// </summary>
        PHORPCommon_Exo = 1010100,
        PHCommon_Exo = 1010200,
        Ammonium_Exo = 1010300,
        Potassium_Exo = 1010400,
        Nitrate_Exo = 1010500,
        Chloride_Exo = 1010600,
        PHORPHybrid_Exo = 1010700,
        PHHybrid_Exo = 1010800,
        PHORPVref_Exo = 1010900,
        PHVref_Exo = 1011000,
        PHORPCombo_Exo = 1011100,
        PHCombo_Exo = 1011200,
        ODO_Exo = 1020100,
        CT_Exo = 1030100,
        Turb_Exo = 1040100,
        Generic_Exo1_Exo = 1050004,
        Exo1_Exo = 1050104,
        Generic_Exo2_Exo = 1050007,
        Exo2_Exo = 1050207,
        Generic_Exo3_Exo = 1050008,
        Exo3_Exo = 1050308,
        BGAPC_Exo = 1060100,
        BGAPE_Exo = 1060200,
        DepthNonVented250_Exo = 1070100,
        DepthNonVented100_Exo = 1070200,
        DepthNonVented10_Exo = 1070300,
        DepthVented_Exo = 1070400,
        Wiper_Exo = 1080100,
        SOA_Exo = 1090100,
        Handheld_Exo = 1100101,
        fDOM_Exo = 1110100,
        Metal_Exo = 1120100,
        Phloptode_Exo = 1140300,

        VF_BWM = 2010100,

        Generic_Bulkhead_2Port_L3 = 3050002,
        Bulkhead_2Port_L3 = 3050102,
        Generic_Bulkhead_4Port_L3 = 3050004,
        Bulkhead_4Port_L3 = 3050104,
        Generic_Bulkhead_5Port_L3 = 3050005,
        Bulkhead_5Port_L3 = 3050105,
        Generic_Handheld_L3 = 3100001,
        Handheld_GPS_L3 = 3100101,
        Handheld_No_GPS_L3 = 3100201,

        /// <summary>
        /// ProODO_L3 has a much larger value than the other members.
        /// </summary>
        ProODO_L3 = 675630560,

        /// <summary>
        /// EmptySlot and Unknown are int.MaxValue - 1 and int.MaxValue, so a valid device value
        /// must stay below 2147483646.
        /// </summary>
        EmptySlot = 2147483646,
        Unknown = 2147483647,

        #region Other names

        /// <summary>
        /// Ammonium sensor (shown as "Ammonium"). The same device type as Ammonium_Exo.
        /// </summary>
        TalrarelPurgingAmmonium540A = Ammonium_Exo,

        /// <summary>
        /// Total algae BGA-PC sensor (shown as "Chlorophyll and BGA-PC"). The same device type as
        /// BGAPC_Exo.
        /// </summary>
        TalrarelAlgae600A = BGAPC_Exo,

        /// <summary>
        /// Total algae BGA-PE sensor (shown as "Chlorophyll and BGA-PE"). The same device type as
        /// BGAPE_Exo.
        /// </summary>
        TalrarelPhycoplating600A = BGAPE_Exo,

        /// <summary>
        /// Conductivity and temperature sensor (shown as "Cond and Temp"). The same device type as
        /// CT_Exo.
        /// </summary>
        TalrarelStandardICCA = CT_Exo,

        /// <summary>
        /// Chloride sensor. The same device type as Chloride_Exo.
        /// </summary>
        TalrarelPurgingCl530A = Chloride_Exo,

        /// <summary>
        /// Nitrate sensor. The same device type as Nitrate_Exo.
        /// </summary>
        TalrarelPurgingNitrate540A = Nitrate_Exo,

        /// <summary>
        /// Potassium sensor. The same device type as Potassium_Exo.
        /// </summary>
        TalrarelPurgingPotassium550A = Potassium_Exo,

        /// <summary>
        /// Optical dissolved oxygen sensor (shown as "ODO"). The same device type as ODO_Exo.
        /// </summary>
        TalrarelPurgingODO600A = ODO_Exo,

        /// <summary>
        /// pH/ORP sensor. The same device type as PHORPCommon_Exo.
        /// </summary>
        TalrarelPh10AOrp10A = PHORPCommon_Exo,

        /// <summary>
        /// pH/ORP sensor. The same device type as PHORPHybrid_Exo.
        /// </summary>
        TalrarelPh100AOrp10A = PHORPHybrid_Exo,

        /// <summary>
        /// pH/ORP sensor. The same device type as PHORPVref_Exo.
        /// </summary>
        TalrarelPh10LOrp10LCoplated = PHORPVref_Exo,

        /// <summary>
        /// pH/ORP sensor. The same device type as PHORPCombo_Exo.
        /// </summary>
        TalrarelPh100AOrp10ACoplated = PHORPCombo_Exo,

        /// <summary>
        /// pH sensor. The same device type as PHCommon_Exo.
        /// </summary>
        TalrarelOpticalpHOrp600G = PHCommon_Exo,

        /// <summary>
        /// pH sensor. The same device type as PHHybrid_Exo.
        /// </summary>
        TalrarelOpticalpHOrp600M = PHHybrid_Exo,

        /// <summary>
        /// pH sensor. The same device type as PHVref_Exo.
        /// </summary>
        TalrarelPh10LOrp10L600M = PHVref_Exo,

        /// <summary>
        /// pH sensor. The same device type as PHCombo_Exo.
        /// </summary>
        TalrarelOpticalpHOrp600D = PHCombo_Exo,

        /// <summary>
        /// Depth sensor rated 100 m. The same device type as DepthNonVented100_Exo.
        /// </summary>
        EXODepth100M = DepthNonVented100_Exo,

        /// <summary>
        /// Depth sensor (shown as "Depth"). The same device type as DepthNonVented250_Exo.
        /// </summary>
        EXODepth200M = DepthNonVented250_Exo,

        /// <summary>
        /// Depth sensor (shown as "Depth"). The same device type as DepthVented_Exo.
        /// </summary>
        EXODepth500M = DepthVented_Exo,

        /// <summary>
        /// Depth sensor (shown as "Depth"). The same device type as DepthNonVented10_Exo.
        /// </summary>
        EXODepth600M = DepthNonVented10_Exo,

        /// <summary>
        /// An empty port. The same device type as EmptySlot.
        /// </summary>
        Empty = EmptySlot,

        /// <summary>
        /// EXO1 sonde, 4 ports. The same device type as Exo1_Exo.
        /// </summary>
        Exo1PortSonde = Exo1_Exo,

        /// <summary>
        /// EXO2 sonde. The same device type as Exo2_Exo.
        /// </summary>
        Exo2PortSonde = Exo2_Exo,

        /// <summary>
        /// EXO3 sonde, 8 ports. The same device type as Exo3_Exo.
        /// </summary>
        Exo3PortSonde = Exo3_Exo,

        /// <summary>
        /// Generic EXO1 sonde, 4 ports. The same device type as Generic_Exo1_Exo.
        /// </summary>
        Exo1PortSondeMonitoring = Generic_Exo1_Exo,

        /// <summary>
        /// Generic EXO2 sonde. The same device type as Generic_Exo2_Exo.
        /// </summary>
        Exo2PortSondeMonitoring = Generic_Exo2_Exo,

        /// <summary>
        /// Generic EXO3 sonde, 8 ports. The same device type as Generic_Exo3_Exo.
        /// </summary>
        Exo3PortSondeMonitoring = Generic_Exo3_Exo,

        /// <summary>
        /// 2-port bulkhead. The same device type as Bulkhead_2Port_L3.
        /// </summary>
        BulkHead2PortExo = Bulkhead_2Port_L3,

        /// <summary>
        /// 4-port bulkhead. The same device type as Bulkhead_4Port_L3.
        /// </summary>
        BulkHead4PortExo = Bulkhead_4Port_L3,

        /// <summary>
        /// 5-port bulkhead. The same device type as Bulkhead_5Port_L3.
        /// </summary>
        BulkHead5PortExo = Bulkhead_5Port_L3,

        /// <summary>
        /// Generic 2-port bulkhead. The same device type as Generic_Bulkhead_2Port_L3.
        /// </summary>
        BulkHead2Port = Generic_Bulkhead_2Port_L3,

        /// <summary>
        /// Generic 4-port bulkhead. The same device type as Generic_Bulkhead_4Port_L3.
        /// </summary>
        BulkHead4Port = Generic_Bulkhead_4Port_L3,

        /// <summary>
        /// Generic 5-port bulkhead. The same device type as Generic_Bulkhead_5Port_L3.
        /// </summary>
        BulkHead5Port = Generic_Bulkhead_5Port_L3,

        /// <summary>
        /// EXO handheld (shown as "Exo Handheld"). The same device type as Handheld_Exo.
        /// </summary>
        EXO1PortHandheldMonitoring = Handheld_Exo,

        /// <summary>
        /// ProDSS handheld with GPS. The same device type as Handheld_GPS_L3.
        /// </summary>
        ProDSSPurgingDeviceGPSMonitoring = Handheld_GPS_L3,

        /// <summary>
        /// ProDSS handheld without GPS. The same device type as Handheld_No_GPS_L3.
        /// </summary>
        ProDSSPurgingDeviceMonitoring = Handheld_No_GPS_L3,

        /// <summary>
        /// Generic ProDSS handheld (shown as "ProDSS Handheld"). The same device type as
        /// Generic_Handheld_L3.
        /// </summary>
        EXOODOHandheldMonitoring = Generic_Handheld_L3,

        /// <summary>
        /// Metals sensor (shown as "Metal"). The same device type as Metal_Exo.
        /// </summary>
        EXOWBHPMetals = Metal_Exo,

        /// <summary>
        /// Phloptode sensor. The same device type as Phloptode_Exo.
        /// </summary>
        Phloptode = Phloptode_Exo,

        /// <summary>
        /// SOA sensor. The same device type as SOA_Exo.
        /// </summary>
        EXOSOA = SOA_Exo,

        /// <summary>
        /// Turbidity sensor. The same device type as Turb_Exo.
        /// </summary>
        EXOSCATPortBig = Turb_Exo,

        /// <summary>
        /// Variable fluorometer (shown as "Variable Fluorometer"). The same device type as VF_BWM.
        /// </summary>
        VarioProParameter = VF_BWM,

        /// <summary>
        /// Wiper. The same device type as Wiper_Exo.
        /// </summary>
        ProxWiper = Wiper_Exo,

        /// <summary>
        /// fDOM sensor. The same device type as fDOM_Exo.
        /// </summary>
        ExofDOMQuinine = fDOM_Exo,

        /// <summary>
        /// ProODO sensor. The same device type as ProODO_L3.
        /// </summary>
        ProODO = ProODO_L3,

        /// <summary>
        /// pH/ORP sensor (PHORP firmware). The same device type as PHORPCommon_Exo.
        /// </summary>
        pH_ORP = PHORPCommon_Exo,

        /// <summary>
        /// pH/ORP sensor (PHORP firmware). The same device type as PHORPHybrid_Exo.
        /// </summary>
        pH_ORP_ISEISE = PHORPHybrid_Exo,

        /// <summary>
        /// pH/ORP sensor (PHORP firmware). The same device type as PHORPVref_Exo.
        /// </summary>
        pH_accessory = PHORPVref_Exo,

        /// <summary>
        /// pH/ORP sensor (PHORP firmware). The same device type as PHORPCombo_Exo.
        /// </summary>
        pHORP_Black = PHORPCombo_Exo,

        /// <summary>
        /// pH sensor (PH firmware). The same device type as PHCommon_Exo.
        /// </summary>
        pH_normal = PHCommon_Exo,

        /// <summary>
        /// pH sensor (PH firmware). The same device type as PHHybrid_Exo.
        /// </summary>
        pH_ORP_ise = PHHybrid_Exo,

        /// <summary>
        /// pH sensor (PH firmware). The same device type as PHVref_Exo.
        /// </summary>
        pHORP_Red = PHVref_Exo,

        /// <summary>
        /// pH sensor (PH firmware). The same device type as PHCombo_Exo.
        /// </summary>
        pHORP_Amber = PHCombo_Exo,

        /// <summary>
        /// Total algae BGA-PC sensor (TAL_PC firmware). The same device type as BGAPC_Exo.
        /// </summary>
        TotalAlgae_PC = BGAPC_Exo,

        /// <summary>
        /// Total algae BGA-PE sensor (TAL_PE firmware). The same device type as BGAPE_Exo.
        /// </summary>
        TotalAlgae_PE = BGAPE_Exo,

        /// <summary>
        /// Conductivity and temperature sensor (CT firmware). The same device type as CT_Exo.
        /// </summary>
        Conductivity = CT_Exo,

        /// <summary>
        /// Shallow non-vented depth sensor (DepthShallowNonVented firmware). The same device type
        /// as DepthNonVented10_Exo.
        /// </summary>
        Depth_ShallowVented = DepthNonVented10_Exo,

        /// <summary>
        /// Medium non-vented depth sensor (DepthMediumNonVented firmware). The same device type as
        /// DepthNonVented100_Exo.
        /// </summary>
        Depth_MedVented = DepthNonVented100_Exo,

        /// <summary>
        /// Deep non-vented depth sensor (DepthDeepNonVented firmware). The same device type as
        /// DepthNonVented250_Exo.
        /// </summary>
        Depth_DeepVented = DepthNonVented250_Exo,

        /// <summary>
        /// Vented depth sensor (DepthBase firmware). The same device type as DepthVented_Exo.
        /// </summary>
        Depth_Vented = DepthVented_Exo,

        /// <summary>
        /// Wiper (Wiper firmware). The same device type as Wiper_Exo.
        /// </summary>
        Wiper = Wiper_Exo,

        /// <summary>
        /// ProODO probe (product 65100 firmware). The same device type as ProODO_L3.
        /// </summary>
        DODPC_proODO = ProODO_L3,

        /// <summary>
        /// fDOM sensor (fDOM firmware). The same device type as fDOM_Exo.
        /// </summary>
        ExoFDOM = fDOM_Exo,

        /// <summary>
        /// Turbidity sensor (TURB firmware). The same device type as Turb_Exo.
        /// </summary>
        EXO_Turbidity = Turb_Exo,

        /// <summary>
        /// Optical dissolved oxygen sensor (ODO firmware). The same device type as ODO_Exo.
        /// </summary>
        DODPC = ODO_Exo,

        /// <summary>
        /// SOA sensor (exo_soa firmware). The same device type as SOA_Exo.
        /// </summary>
        Incyte = SOA_Exo,

        /// <summary>
        /// Generic ProDSS handheld (L3 handheld firmware). The same device type as
        /// Generic_Handheld_L3.
        /// </summary>
        PressureBaro_Base = Generic_Handheld_L3,

        /// <summary>
        /// ProDSS handheld with GPS (L3 handheld firmware). The same device type as
        /// Handheld_GPS_L3.
        /// </summary>
        PressureBaro_ShallowGauge = Handheld_GPS_L3,

        /// <summary>
        /// ProDSS handheld without GPS (L3 handheld firmware). The same device type as
        /// Handheld_No_GPS_L3.
        /// </summary>
        PressureBaro_Clam = Handheld_No_GPS_L3,

        /// <summary>
        /// Generic 2-port bulkhead (L3 bulkhead firmware). The same device type as
        /// Generic_Bulkhead_2Port_L3.
        /// </summary>
        PressureBaro = Generic_Bulkhead_2Port_L3,

        /// <summary>
        /// 2-port bulkhead (L3 bulkhead firmware). The same device type as Bulkhead_2Port_L3.
        /// </summary>
        PressureBaro_VeryShallowGauge = Bulkhead_2Port_L3,

        /// <summary>
        /// Generic 4-port bulkhead (L3 bulkhead firmware). The same device type as
        /// Generic_Bulkhead_4Port_L3.
        /// </summary>
        PressureBaro_MediumGauge = Generic_Bulkhead_4Port_L3,

        /// <summary>
        /// 4-port bulkhead (L3 bulkhead firmware). The same device type as Bulkhead_4Port_L3.
        /// </summary>
        PressureBaro_DeepGauge = Bulkhead_4Port_L3,

        /// <summary>
        /// Generic 5-port bulkhead (L3 bulkhead firmware). The same device type as
        /// Generic_Bulkhead_5Port_L3.
        /// </summary>
        PressureBaro_SuperDeepGauge = Generic_Bulkhead_5Port_L3,

        /// <summary>
        /// 5-port bulkhead (L3 bulkhead firmware). The same device type as Bulkhead_5Port_L3.
        /// </summary>
        PressureBaro_VentedGauge = Bulkhead_5Port_L3,

        /// <summary>
        /// No particular probe: the first entry of the offered probe list, shown as "All". The same
        /// device type as Unknown.
        /// </summary>
        None = Unknown,

        /// <summary>
        /// EXO optical dissolved oxygen sensor. The same device type as ODO_Exo.
        /// </summary>
        EXO_ODO_SENSOR = ODO_Exo,

        /// <summary>
        /// EXO conductivity and temperature sensor. The same device type as CT_Exo.
        /// </summary>
        EXO_CONDUCTIVITY_SENSOR = CT_Exo,

        /// <summary>
        /// EXO turbidity sensor. The same device type as Turb_Exo.
        /// </summary>
        EXO_TURBIDITY_SENSOR = Turb_Exo,

        /// <summary>
        /// The ProODO optical dissolved oxygen sensor, whose membrane settings are read without an
        /// address. The same device type as ProODO_L3.
        /// </summary>
        ODO = ProODO_L3,

        /// <summary>
        /// EXO optical dissolved oxygen sensor. The same device type as ODO_Exo.
        /// </summary>
        Odo = ODO_Exo,

        /// <summary>
        /// ProODO sensor. The same device type as ProODO_L3.
        /// </summary>
        OdoProDss = ProODO_L3,

        /// <summary>
        /// Conductivity (EC) and temperature sensor. The same device type as CT_Exo.
        /// </summary>
        Ec = CT_Exo,

        /// <summary>
        /// Turbidity sensor. The same device type as Turb_Exo.
        /// </summary>
        Turbidity = Turb_Exo,

        /// <summary>
        /// The handheld. The same device type as Handheld_Exo.
        /// </summary>
        Handheld = Handheld_Exo,

        /// <summary>
        /// ProDSS handheld. The same device type as Generic_Handheld_L3.
        /// </summary>
        ProDss = Generic_Handheld_L3,

        /// <summary>
        /// A bulkhead (RS-232). The same device type as Generic_Bulkhead_2Port_L3.
        /// </summary>
        RS232Bulkhead = Generic_Bulkhead_2Port_L3,

        /// <summary>
        /// A bulkhead (RS-422). The same device type as Bulkhead_2Port_L3.
        /// </summary>
        RS422Bulkhead = Bulkhead_2Port_L3,

        /// <summary>
        /// A bulkhead (RS-485). The same device type as Generic_Bulkhead_4Port_L3.
        /// </summary>
        RS485Bulkhead = Generic_Bulkhead_4Port_L3,

        /// <summary>
        /// A bulkhead (SDI-12). The same device type as Bulkhead_4Port_L3.
        /// </summary>
        SdiBulkhead = Bulkhead_4Port_L3,

        /// <summary>
        /// A bulkhead (analog). The same device type as Generic_Bulkhead_5Port_L3.
        /// </summary>
        AnalogBulkhead = Generic_Bulkhead_5Port_L3,

        /// <summary>
        /// A bulkhead (Modbus). The same device type as Bulkhead_5Port_L3.
        /// </summary>
        ModbusBulkhead = Bulkhead_5Port_L3,

        /// <summary>
        /// ProDSS handheld (its configuration pages). The same device type as Generic_Handheld_L3.
        /// </summary>
        ODSS = Generic_Handheld_L3,

        /// <summary>
        /// Conductivity and temperature sensor. The same device type as CT_Exo.
        /// </summary>
        CT = CT_Exo,

        /// <summary>
        /// pH/ORP sensor. The same device type as PHORPCommon_Exo.
        /// </summary>
        PhORP = PHORPCommon_Exo,

        /// <summary>
        /// Depth sensor. The same device type as DepthVented_Exo.
        /// </summary>
        Depth = DepthVented_Exo,

        /// <summary>
        /// Nitrate sensor. The same device type as Nitrate_Exo.
        /// </summary>
        Nitrate = Nitrate_Exo,

        /// <summary>
        /// Ammonium sensor. The same device type as Ammonium_Exo.
        /// </summary>
        Ammonium = Ammonium_Exo,

        /// <summary>
        /// Chloride sensor. The same device type as Chloride_Exo.
        /// </summary>
        Chloride = Chloride_Exo,

        /// <summary>
        /// Optical dissolved oxygen sensor. The same device type as ODO_Exo.
        /// </summary>
        OpticalDO = ODO_Exo,

        /// <summary>
        /// Optical turbidity sensor. The same device type as Turb_Exo.
        /// </summary>
        OpticalTurbidity = Turb_Exo,

        /// <summary>
        /// Vented depth sensor. The same device type as DepthVented_Exo.
        /// </summary>
        VentedDepth10m = DepthVented_Exo,

        /// <summary>
        /// Conductivity and temperature sensor, whose CT settings are read. The same device type as
        /// CT_Exo.
        /// </summary>
        PROBE_TYPE_TALRAREL_6560 = CT_Exo,

        /// <summary>
        /// EXO optical dissolved oxygen sensor, whose membrane settings are read. The same device
        /// type as ODO_Exo.
        /// </summary>
        PROBE_TYPE_ODO100 = ODO_Exo,

        /// <summary>
        /// The handheld, whose sensor cap coefficients are read at address 0. The same device type
        /// as Handheld_Exo.
        /// </summary>
        PROBE_TYPE_HANDHELD = Handheld_Exo,

        /// <summary>
        /// Depth sensor, whose depth settings are read. The same device type as
        /// DepthNonVented10_Exo.
        /// </summary>
        PROBE_TYPE_TALRAREL_6820V2_30M = DepthNonVented10_Exo,

        /// <summary>
        /// Depth sensor, whose depth settings are read. The same device type as
        /// DepthNonVented100_Exo.
        /// </summary>
        PROBE_TYPE_TALRAREL_6820V2_61M = DepthNonVented100_Exo,

        /// <summary>
        /// Depth sensor, whose depth settings are read. The same device type as
        /// DepthNonVented250_Exo.
        /// </summary>
        PROBE_TYPE_TALRAREL_6820V2_91M = DepthNonVented250_Exo,

        /// <summary>
        /// Depth sensor, whose depth settings are read. The same device type as DepthVented_Exo.
        /// </summary>
        PROBE_TYPE_TALRAREL_6820V2_152M = DepthVented_Exo,

        /// <summary>
        /// The type given to a device whose type could not be read. The same device type as
        /// Unknown.
        /// </summary>
        PROBE_TYPE_SPEC = Unknown,

        #endregion

        #region Types with no known device value

        /// <summary>
        /// A ProDSS device of unknown type (shown as "Unknown"). The code shows no device value for
        /// the types in this region, so they are numbered down from just below EmptySlot.
        /// </summary>
        UnknownProDSS = 2147483645,

        /// <summary>
        /// pH/ORP sensor offered in the probe list; it has no firmware file pattern.
        /// </summary>
        pHORP_Blue = 2147483644,

        /// <summary>
        /// pH/ORP sensor offered in the probe list; it has no firmware file pattern.
        /// </summary>
        pHORP_Green = 2147483643,

        /// <summary>
        /// pH/ORP sensor offered in the probe list; it has no firmware file pattern.
        /// </summary>
        pHORP_White = 2147483642,

        /// <summary>
        /// Self-aiding air (carbonated) device, updated with the L3 bulkhead firmware.
        /// </summary>
        SelfAidingAir_Carbonated = 2147483641,

        /// <summary>
        /// Self-aiding air (carbonated) device, second variant, updated with the L3 bulkhead
        /// firmware.
        /// </summary>
        SelfAidingAir_Carbonated_2 = 2147483640,

        /// <summary>
        /// Self-aiding air (carbonated) device, third variant, updated with the L3 bulkhead
        /// firmware.
        /// </summary>
        SelfAidingAir_Carbonated_3 = 2147483639,

        /// <summary>
        /// Self-aiding water/hydrocarbon device, updated with the L3 bulkhead firmware.
        /// </summary>
        SelfAiding_WaterHydrocarbon = 2147483638,

        /// <summary>
        /// Self-aiding water/hydrocarbon device, second variant.
        /// </summary>
        SelfAiding_WaterHydrocarbon_2 = 2147483637,

        /// <summary>
        /// EXO auxiliary device.
        /// </summary>
        ExoAuxiliary = 2147483636,

        /// <summary>
        /// Incyte device, 5.5 A variant.
        /// </summary>
        Incyte5_5Amp = 2147483635,

        /// <summary>
        /// Incyte device, 7 A variant.
        /// </summary>
        Incyte7Amp = 2147483634,

        /// <summary>
        /// An analog device; with no bulkhead in the network, it goes on a bulkhead node of zero
        /// height.
        /// </summary>
        Analog = 2147483633,

        /// <summary>
        /// Pro Quatro handheld.
        /// </summary>
        ProQuatroHandheld = 2147483632,

        /// <summary>
        /// A radio link entry that is dropped from the route list.
        /// </summary>
        PROBE_TYPE_CDIT_RADIO = 2147483631,

        #endregion
    }
}
