namespace Talrarel.ElroLin.Communication.Enums {
    /// <summary>
    /// Values 0 to 4 are device modes; Unknown is -1 so it cannot match a device value.
    /// </summary>
    public enum OperatingMode {
        /// <summary>
        /// The sonde is off
        /// </summary>
        Off = 0,

        /// <summary>
        /// Normal operating mode, SS displayed: "S&H" 
        /// </summary>
        SampleAndHold = 1,

        /// <summary>
        /// Datalogging in realtime at a set sample rate
        /// </summary>
        RealTime = 2,

        /// <summary>
        /// Take "burstSample" samples as defined in the (burst_mode) configuration, uint8_t value(b).
        /// </summary>
        Burst = 3,

        /// <summary>
        /// The sonde's datalogger is "paused" 
        /// </summary>
        Pause = 4,

        /// <summary>
        /// Used when the device reports a mode not listed here.
        /// </summary>
        Unknown = -1
    }
}
