namespace Talrarel.ElroLin.Communication.Enums {
    /// <summary>
    /// Unnumbered; member order sets the values.
    /// </summary>
    public enum LogFileType {
        /// <summary>
        /// Comma Separated Value
        /// </summary>
        CSV,

        /// <summary>
        /// Handheld's Various
        /// </summary>
        DAT
    }
}
