namespace Talrarel.KorDss.Modules.Home.Domain
{
    /// <summary>
	/// Used to notify when a handheld's firmware has been set
	/// </summary>
	/// <param name="handheld">The Device</param>
	public delegate void FirmwareVersionChangedEventHandler(HandheldDevice handheld);
}
