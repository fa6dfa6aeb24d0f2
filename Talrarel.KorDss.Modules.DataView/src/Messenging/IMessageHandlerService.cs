using Talrarel.KorDss.Modules.DataView.Services;

namespace Talrarel.KorDss.Modules.DataView.Messenging
{
    /// <summary>
    /// Interface that is required for any service that should respond to some type of message.
    /// The interface design is chosen so implementations of this service can respond you the 
    /// registered event, but can be created and responed to independently. This is important,
    /// because DataView does not respond to these services until the DataView screen is actually navigated.
    /// </summary>
    public interface IMessageHandlerService
    {
        /// <summary>
        /// This method is called upon startup, or when handler services context has changed and a handler should register
        /// its specific list of messages.
        /// </summary>
        void Register();

        /// <summary>
        /// This method should be overridded to unregsiter all messages that this handler was registered to.
        /// </summary>
        void Unregister();
    }
}
