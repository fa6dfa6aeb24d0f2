using System.Windows.Input;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels
{
    /// <summary>
    /// Backs the instrument templates ribbon tab: its commands start the template and site jobs
    /// on the template the template view shows.
    /// </summary>
    public sealed class InstrumentConfigRibbonViewModel : NotifyPropertyChangedBase, IInstruConfigRibbonViewModel
    {
        private readonly IInstrumentConfigurationNavigatorService _navigatorService;
        private readonly IInstrumentTemplateViewModel _templateViewModel;
        private readonly IConfigurationRepository _configurationRepository;
        private readonly ISendAndSaveInstrumentConfigProcess _sendAndSaveProcess;
        private readonly IConfigExportService _xmlExportService;
        private readonly IConfigExporter _csvExporter;
        private readonly InstrumentConfigToInstrumentConfigViewModelTransformer _printTransformer;
        private readonly IConnectionManager _connectionManager;
        private readonly IPopupManager _popupManager;
        private readonly IInstrumentConfigTranslations _translations;
        private bool _instruConfigRibbonEnabled = true;

        /// <summary>
        /// The template chosen in the manager is loaded by name into the template view model.
        /// </summary>
        public InstrumentConfigRibbonViewModel(IInstrumentConfigurationNavigatorService navigatorService,
            IInstrumentTemplateViewModel templateViewModel,
            ManageInstruConfigViewModel manageInstruConfigViewModel,
            IConfigurationRepository configurationRepository,
            ISendAndSaveInstrumentConfigProcess sendAndSaveProcess,
            IConfigExportService xmlExportService,
            IConfigExporter csvExporter,
            InstrumentConfigToInstrumentConfigViewModelTransformer printTransformer,
            IConnectionManager connectionManager,
            IPopupManager popupManager,
            IInstrumentConfigTranslations translations)
        {
            _navigatorService = navigatorService;
            _templateViewModel = templateViewModel;
            _configurationRepository = configurationRepository;
            _sendAndSaveProcess = sendAndSaveProcess;
            _xmlExportService = xmlExportService;
            _csvExporter = csvExporter;
            _printTransformer = printTransformer;
            _connectionManager = connectionManager;
            _popupManager = popupManager;
            _translations = translations;
            manageInstruConfigViewModel.TemplateNameSelectedEvent +=
                (sender, templateName) => _templateViewModel.SetModel(_configurationRepository.GetByName(templateName));
        }

        /// <summary>
        /// Whether the tab's buttons are enabled; false while a measurement is being recorded.
        /// </summary>
        public bool InstruConfigRibbonEnabled
        {
            get { return _instruConfigRibbonEnabled; }
            set
            {
                _instruConfigRibbonEnabled = value;
                RaisePropertyChangedEvent(() => InstruConfigRibbonEnabled);
            }
        }

        /// <summary>Starts a blank template once the user agrees to drop unsaved changes.</summary>
        public ICommand NewInstruConfigCmd
        {
            get { return new BasicCommands(NewInstruConfig, () => true); }
        }

        /// <summary>Opens the list of saved templates.</summary>
        public ICommand OpenInstruConfigCmd
        {
            get { return new BasicCommands(_navigatorService.NavigateToManageInstruConfigView, () => true); }
        }

        /// <summary>Saves the template when its name is valid.</summary>
        public ICommand SaveInstruConfigCmd
        {
            get { return new BasicCommands(SaveInstruConfig, () => true); }
        }

        /// <summary>Saves the template and sends it to the connected handheld.</summary>
        public ICommand SendInstruConfigCmd
        {
            get { return new BasicCommands(SendInstruConfig, () => _connectionManager.IsConnected); }
        }

        /// <summary>Exports the template as a .cxml file with its site files.</summary>
        public ICommand ExportXmlCmd
        {
            get { return new BasicCommands(() => _xmlExportService.Export(_templateViewModel.GetModel()), () => true); }
        }

        /// <summary>Exports the template's settings as a CSV file.</summary>
        public ICommand ExportCsvCmd
        {
            get { return new BasicCommands(() => _csvExporter.Export(_templateViewModel.GetModel()), () => true); }
        }

        /// <summary>Shows the print preview of the template.</summary>
        public ICommand PrintPreviewCmd
        {
            get { return new BasicCommands(() => _navigatorService.NavigateToPrintPreview(_printTransformer.Transform(_templateViewModel.GetModel())), () => true); }
        }

        /// <summary>Opens the site list.</summary>
        public ICommand ManageSitesCmd
        {
            get { return new BasicCommands(ManageSites, () => true); }
        }

        /// <summary>Opens a new site for editing.</summary>
        public ICommand CreateNewSiteCmd
        {
            get { return new BasicCommands(CreateNewSite, () => true); }
        }

        /// <summary>Opens the site group list.</summary>
        public ICommand ManageSiteGroupsCmd
        {
            get { return new BasicCommands(_navigatorService.NavigateToManageSiteGroups, () => true); }
        }

        /// <summary>
        /// Opens a new site for editing.
        /// </summary>
        public void CreateNewSite()
        {
            _navigatorService.NavigateToSiteModification();
        }

        /// <summary>
        /// Opens the site list.
        /// </summary>
        public void ManageSites()
        {
            _navigatorService.NavigateToManageSites();
        }

        /// <summary>
        /// Makes the send button ask again whether a handheld is connected.
        /// </summary>
        public void ShowAllDevicesDisconnected()
        {
            RaisePropertyChangedEvent(() => SendInstruConfigCmd);
        }

        private void NewInstruConfig()
        {
            _popupManager.ShowYesNoMessage(_translations.AreYouSureThatYouWouldLikeToCreateANewInstrumentConfiguration, _translations.AnyUnsavedChangedWillBeLost, isYes =>
            {
                if (!isYes)
                {
                    return;
                }
                _templateViewModel.SetModel(new Domain.Models.Config.InstrumentConfig());
                _navigatorService.NavigateToViewInstruConfig();
            });
        }

        private void SaveInstruConfig()
        {
            if (!_templateViewModel.IsValid())
            {
                _popupManager.EnqueueOkMessage(_translations.CannotSave, _translations.PleaseFixErrorsBeforeSaving);
                return;
            }
            _configurationRepository.Save(_templateViewModel.GetModel());
            _popupManager.EnqueueOkMessage(_translations.SaveCompleted, _translations.InstrumentConfigurationSettingsHaveBeenSavedPressOKToContinue);
        }

        private void SendInstruConfig()
        {
            if (!_templateViewModel.IsValid())
            {
                _popupManager.EnqueueOkMessage(_translations.CannotSave, _translations.PleaseFixErrorsBeforeSaving);
                return;
            }
            _sendAndSaveProcess.ExecuteAsync(_templateViewModel.GetModel());
        }
    }
}
