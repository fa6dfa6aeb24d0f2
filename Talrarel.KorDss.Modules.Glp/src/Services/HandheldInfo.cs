/*
 * Immutable holder for a handheld's serial number, firmware version and date-format text, settable
 * only through its constructors.
 */
#region Using Directives

#endregion

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Stores serial number and firmware info for a handheld device.
    /// Provides a non-null object to avoid uninitialized properties
    /// issues.
    /// </summary>
    public class HandheldInfo
    {
        #region Public Properties

        public string SerialNumber { get; private set; }
        public string FirmwareVersion { get; private set; }
        public string DateTimeFormat { get; private set; }

        #endregion

        /// <summary>
        /// The defaults give empty serial and firmware strings and the format "MM/DD/YY".
        /// </summary>
        public HandheldInfo()
            : this("", "", "MM/DD/YY")
        {
        }

        /// <summary>
        /// Only the serial number and firmware are checked for null; dateTimeFormat is stored as
        /// given.
        /// </summary>
        public HandheldInfo(string serialNumber, string firmwareVersion, string dateTimeFormat)
        {
            if (serialNumber == null)
            {
                throw new System.ArgumentNullException("serialNumber");
            }

            if (firmwareVersion == null)
            {
                throw new System.ArgumentNullException("firmwareVersion");
            }

            SerialNumber = serialNumber;
            FirmwareVersion = firmwareVersion;
            DateTimeFormat = dateTimeFormat;
        }
    }
}
