namespace Talrarel.KorDss.Modules.Home.Domain
{
    /// <summary>
    /// A contract for a handheld device
    /// </summary>
    public interface IHandheldDevice
    {
        /// <summary>
        /// Gets or sets the serial number of the handheld device
        /// </summary>
        string SerialNumber { get; }

		/// <summary>
		/// Gets or sets the current firmware version.
		/// </summary>
		/// <value>The firmware version.</value>
		string FirmwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the unit ID
        /// </summary>
        string UnitID { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is connected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is connected; otherwise, <c>false</c>.
        /// </value>
        bool IsConnected { get; }

        /// <summary>
		/// Gets a value indicating whether this instance is connecting.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is connecting; otherwise, <c>false</c>.
        /// </value>
        bool IsConnecting { get; }

		/// <summary>
		/// Sets the Connection Flags
		/// </summary>
		void MarkConnected();

		/// <summary>
		/// Sets the Connection Flags
		/// </summary>
		void MarkDisconnected();

		/// <summary>
		/// Sets the Connection Flags
		/// </summary>
		void MarkConnecting();
    }
}
