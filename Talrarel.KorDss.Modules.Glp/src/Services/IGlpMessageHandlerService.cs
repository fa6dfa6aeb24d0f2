/*
 * Declares a handler service with paired Register and Unregister operations.
 */
namespace Talrarel.KorDss.Modules.Glp.Services
{
	public interface IGlpMessageHandlerService
	{
		void Register();

		void Unregister();
	}
}
