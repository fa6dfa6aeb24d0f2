namespace Talrarel.KorDss.Modules.DataView.Messenging
{
	/// <summary>
	/// A message with no payload: asks the static data view to show its measurement data grid.
	/// </summary>
	public class NavigateToMeasurementDataGridMessage
	{
	}
}
