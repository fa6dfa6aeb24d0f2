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
    }
}
