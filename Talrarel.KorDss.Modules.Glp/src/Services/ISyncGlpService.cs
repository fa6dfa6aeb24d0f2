/*
 * Declares only a Register operation, with no matching Unregister.
 */
namespace Talrarel.KorDss.Modules.Glp.Services
{
	public interface ISyncGlpService
	{
		void Register();
	}
}
