/*
 * Forwards the selected GLP XML files, together with a progress callback, as one messenger message
 * to whichever recipients are registered for it.
 */
using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Domain.Services.Progress;
using System.Linq;

namespace Talrarel.KorDss.Shell.Services.Importers
{
	public class ImportGlpMessageSender : IImportMessageSender
	{
		private readonly IMessenger _messenger;

		public ImportGlpMessageSender(IMessenger messenger)
		{
			_messenger = messenger;
		}

		public void Send(System.Collections.Generic.List<string> fileNames, System.Action<MultipleFileImportProgress> progressCallback)
		{
			// ToList builds a new list, so the message does not share the caller's list instance.
			_messenger.Send(new ImportGlpFromXmlMessage(fileNames.ToList(), progressCallback));
		}
	}
}
