/*
 * Forwards Register and Unregister to each handler in a replaceable set, so the whole set acts as
 * one handler service.
 */
using System.Collections.Generic;
using NHibernate.Util;

namespace Talrarel.KorDss.Modules.DataView.Messenging
{
	public class AggregateMessageHandlerService : IAggregateMessageHandlerService, IMessageHandlerService
	{
		private IEnumerable<IMessageHandlerService> _handlers;

		public AggregateMessageHandlerService()
		{
			_handlers = new List<IMessageHandlerService>();
		}

		public void UpdateMessageHandlerServicesAvailable(IEnumerable<IMessageHandlerService> handlers)
		{
			// Unregisters the old set before replacing it; the new set stays unregistered until
			// Register is called.
			Unregister();
			_handlers = handlers;
		}

		public void Register()
		{
			_handlers.ForEach(x => x.Register());
		}

		public void Unregister()
		{
			_handlers.ForEach(x => x.Unregister());
		}
	}
}
