/*
 * Declares a single parameterless Startup entry point for the GLP viewer.
 */
namespace Talrarel.KorDss.Modules.Glp.Services
{
	public interface IGlpViewerStartupService
	{
		void Startup();
	}
}
