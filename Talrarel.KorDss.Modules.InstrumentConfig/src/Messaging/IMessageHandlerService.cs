/*
 * Declares a message handler service with paired Register and Unregister calls.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.Messaging
{
    public interface IMessageHandlerService
    {
        void Register();
        void Unregister();
    }
}
