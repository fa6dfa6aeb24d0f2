/*
 * Saves an instrument configuration and sends it to the connected handheld on a background worker
 * while a wait screen is shown. ExecuteAsync stores the model in a field, shows the wait screen
 * and starts the worker. The worker saves to the repository first and then exports to the device.
 * The completion handler hides the wait screen and queues one result message. The worker is
 * created once in the constructor, so every run reuses the same worker and handlers.
 */
using System;
using System.ComponentModel;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Exceptions;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels
{
    public class SendAndSaveInstrumentConfigProcess : ISendAndSaveInstrumentConfigProcess
    {
        readonly IBackgroundWorker _bwSendAndSaveInstrumentSettings;
        readonly IConfigToInstrumentExporter _configToInstrumentExporter;
        readonly IInstrumentConfigTranslations _translations;
        readonly IPopupManager _popupManager;
        readonly IConfigurationRepository _configurationRepository;
        readonly IConnectionManager _connectionManager;
        Talrarel.KorDss.Domain.Models.Config.InstrumentConfig _model;

        public SendAndSaveInstrumentConfigProcess(IConfigToInstrumentExporter configToInstrumentExporter,
            IBackgroundWorkerFactory backgroundWorkerFactory, IInstrumentConfigTranslations translations,
            IPopupManager popupManager, IConfigurationRepository configurationRepository, IConnectionManager connectionManager)
        {
            _configToInstrumentExporter = configToInstrumentExporter;
            _translations = translations;
            _popupManager = popupManager;
            _configurationRepository = configurationRepository;
            _connectionManager = connectionManager;

            _bwSendAndSaveInstrumentSettings = backgroundWorkerFactory.Create();
            _bwSendAndSaveInstrumentSettings.DoWork += BwSendAndSaveInstrumentSettingsOnDoWork;
            _bwSendAndSaveInstrumentSettings.RunWorkerCompleted += BwSendAndSaveInstrumentSettingsOnRunWorkerCompleted;
        }

        public void ExecuteAsync(Talrarel.KorDss.Domain.Models.Config.InstrumentConfig model)
        {
            _popupManager.UpdateWaitScreenText(_translations.TheInstrumentConfigurationSettingsAreBeingSavedAndSentToTheHandheld);
            _popupManager.ShowWaitScreen();
            // The model reaches the worker through this field rather than the RunWorkerAsync
            // argument, which is null, so the field has to be set before the worker starts.
            _model = model;
            _bwSendAndSaveInstrumentSettings.RunWorkerAsync(null);
        }

        void BwSendAndSaveInstrumentSettingsOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            _popupManager.HideWaitScreen();
            // The exact type is compared, so a subclass of SdCardFullException falls through to
            // the generic branch and shows its own message instead of the memory-full text.
            if (runWorkerCompletedEventArgs.Error != null && runWorkerCompletedEventArgs.Error.GetType() == typeof(SdCardFullException))
            {
                _popupManager.EnqueueOkMessage(_translations.AnErrorOccuredWhenSendingTheInstrumentConfiguration,
                    _translations.TheInstrumentsDataMemoryIsFull_extra + " " +_translations.SomeInstrumentConfigurationFilesCouldNotBeTransferred + " " + _translations.PleaseClearUpSomeSpaceWithinTheInstrumentsDataMemoryAndTryAgain_extra);
            }
            else if (runWorkerCompletedEventArgs.Error != null)
            {
                // Any other error shows the exception's own message under the shared error title.
                _popupManager.EnqueueOkMessage(_translations.AnErrorOccuredWhenSendingTheInstrumentConfiguration, runWorkerCompletedEventArgs.Error.Message);
            }
            else
            {
                _popupManager.EnqueueOkMessage(_translations.InstrumentConfigurationSettingsSent,  _translations.InstrumentConfigurationSentToHandheld + Environment.NewLine + _translations.PressOkToContinue);
            }
        }

        void BwSendAndSaveInstrumentSettingsOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // Saving comes first, so the configuration stays stored even if the export then fails,
            // and if saving throws, no export is attempted.
            _configurationRepository.Save(_model);
            var handheld = _connectionManager.ConnectedDevice;
            _configToInstrumentExporter.Export(_model, handheld);
        }
    }
}
