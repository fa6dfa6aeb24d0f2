/*
 * Register subscribes this instance to ImportBinarySensorDataMessage through the messenger, and
 * Unregister removes every registration held for this instance as recipient. Between those calls,
 * each message's file names and progress callback are passed unchanged to the import process. The
 * handler keeps no state of its own.
 */
using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Modules.DataView.Messenging;
using Talrarel.KorDss.Modules.DataView.Services;

namespace Talrarel.KorDss.Infrastructure.Services
{
    /// <summary>
    /// Runs the EXO binary log import for each ImportBinarySensorDataMessage, on the sender's
    /// thread, reporting progress through the message's callback.
    /// </summary>
    public class ImportBinarySensorDataMessageHandler : IImportBinarySensorDataMessageHandler
    {
        private readonly IMessenger _messenger;
        private readonly IExoBinaryLogImportProcess _exoBinaryLogImportProcess;

        public ImportBinarySensorDataMessageHandler(IMessenger messenger, IExoBinaryLogImportProcess exoBinaryLogImportProcess)
        {
            _messenger = messenger;
            _exoBinaryLogImportProcess = exoBinaryLogImportProcess;
        }

        public void Register()
        {
            _messenger.Register<ImportBinarySensorDataMessage>(this, HandleImportBinarySensorDataMessage);
        }

        public void Unregister()
        {
            _messenger.Unregister(this);
        }

        private void HandleImportBinarySensorDataMessage(ImportBinarySensorDataMessage message)
        {
            // The import runs inside the messenger's delivery call, so the sender waits until it
            // returns.
            _exoBinaryLogImportProcess.Import(message.FileNames, message.ProgressCallback);
        }
    }
}
