/*
 * Declares an empty class, so an instance carries no data beyond its type.
 */
namespace Talrarel.KorDss.Modules.DataView.Messenging
{
	public class RemoveAllLiveGraphs
	{
	}
}
