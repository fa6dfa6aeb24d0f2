/*
 * Extends IMessageHandlerService with a method that supplies the collection of handler services
 * available to it.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.Modules.DataView.Messenging
{
    public interface IAggregateMessageHandlerService : IMessageHandlerService
    {
        void UpdateMessageHandlerServicesAvailable(IEnumerable<IMessageHandlerService> handlers);
    }
}
