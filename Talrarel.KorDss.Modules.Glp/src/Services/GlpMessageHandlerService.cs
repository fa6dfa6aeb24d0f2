/*
 * Routes messages sent through the shared messenger into the GLP module's ribbon view model, its
 * view model, its navigator and its XML import process. The constructor only stores the injected
 * dependencies, and no handler runs until Register subscribes them. Each handler either copies one
 * message value onto a ribbon property or makes one call on a dependency. A recording starting
 * disables the ribbon and a recording stopping enables it again. Unregister drops this instance's
 * subscriptions, and the three message classes at the end carry the values those handlers read.
 */
using System;
using System.Reflection;
using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Modules.Glp.ViewModels;
using Talrarel.KorDss.Modules.Glp;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    public class GlpMessageHandlerService : IGlpMessageHandlerService
    {
        private readonly IGLPViewerRibbonTabViewModel _glpViewerRibbonTabViewModel;
        private readonly IViewGlpViewModel _viewGlpViewModel;
        private readonly IImportGlpFromXmlProcess _importGlpFromXmlProcess;
        private readonly IGlpNavigatorService _navigatorService;
        private readonly IMessenger _messenger;

        public GlpMessageHandlerService(IMessenger messenger, IGLPViewerRibbonTabViewModel glpViewerRibbonTabViewModel,
                                        IViewGlpViewModel viewGlpViewModel, IImportGlpFromXmlProcess importGlpFromXmlProcess,
                                        IGlpNavigatorService navigatorService)
        {
            _messenger = messenger;

            _viewGlpViewModel = viewGlpViewModel;
            _glpViewerRibbonTabViewModel = glpViewerRibbonTabViewModel;
            _importGlpFromXmlProcess = importGlpFromXmlProcess;
            _navigatorService = navigatorService;
        }

        private void HandleCanModifyGlpNotesMessage(CanModifyGlpNotesMessage message)
        {
            _glpViewerRibbonTabViewModel.CanModifyGLPNotes = message.CanModify;
        }

        private void HandleGlpNoteSelectionNull(GlpNoteSelectionNull message)
        {
            _glpViewerRibbonTabViewModel.IsRemoveNoteEnabled = message.IsRemoveNoteEnabled;
        }

        /// <summary>
        /// Reacts only when ModuleName contains this assembly's name followed by a dot, anywhere in
        /// the string. For an assembly named A, "A.Views.Main" navigates but "A" alone does not.
        /// </summary>
        private void HandleNavigateToModuleMessage(NavigateToModuleMessage message)
        {
            // find the module name
            var moduleName = Assembly.GetExecutingAssembly().GetName().Name;

            // see if this module is contained within the message Module Name
            if (message.ModuleName.Contains(moduleName + "."))
            {
                _navigatorService.NavigateToViewGlpData();
            }
        }

        /// <summary>
        /// Enables the ribbon again once the recording disabled by the start handler has stopped.
        /// </summary>
        private void HandleStopSavingDataSequenceMessage(MeasurementRecordingStoppingMessage obj)
        {
            _glpViewerRibbonTabViewModel.GLPViewerRibbonEnabled = true;
        }

        /// <summary>
        /// Disables the ribbon while a measurement recording is running.
        /// </summary>
        private void HandleStartSavingDataSequenceMessage(MeasurementRecordingStartingMessage obj)
        {
            _glpViewerRibbonTabViewModel.GLPViewerRibbonEnabled = false;
        }

        private void HandleRefreshViewGlpViewModelProperties(RefreshViewGlpViewModelProperties message)
        {
            _viewGlpViewModel.RefreshViewGlpViewModelProperties();
        }

        private void HandleImportGlpFromXmlMessage(ImportGlpFromXmlMessage message)
        {
            // The file paths and the progress callback pass through unchanged.
            _importGlpFromXmlProcess.ImportGlpFromXml(message.FullFilepaths, message.ProgressCallback);
        }

        /// <summary>
        /// Registers one handler per message type with this instance as recipient, so Unregister
        /// can remove them all together.
        /// </summary>
        public void Register()
        {
            // Tell the messenger to handle these messages
            _messenger.Register<MeasurementRecordingStartingMessage>(this, HandleStartSavingDataSequenceMessage);
            _messenger.Register<MeasurementRecordingStoppingMessage>(this, HandleStopSavingDataSequenceMessage);
            _messenger.Register<NavigateToModuleMessage>(this, HandleNavigateToModuleMessage);
            _messenger.Register<GlpNoteSelectionNull>(this, HandleGlpNoteSelectionNull);
            _messenger.Register<CanModifyGlpNotesMessage>(this, HandleCanModifyGlpNotesMessage);
            _messenger.Register<RefreshViewGlpViewModelProperties>(this, HandleRefreshViewGlpViewModelProperties);
            _messenger.Register<ImportGlpFromXmlMessage>(this, HandleImportGlpFromXmlMessage);
        }

        public void Unregister()
        {
            // Removes every registration made for this recipient, covering all seven message
            // types.
            _messenger.Unregister(this);
        }
    }

    /// <summary>
    /// The CanModify value is copied directly onto the ribbon's CanModifyGLPNotes property.
    /// </summary>
    public class CanModifyGlpNotesMessage
    {
        public bool CanModify { get; private set; }

        public CanModifyGlpNotesMessage(bool canModify)
        {
            CanModify = canModify;
        }
    }

    /// <summary>
    /// Has no members, so the fact that it was sent is the whole signal to refresh.
    /// </summary>
    public class RefreshViewGlpViewModelProperties
    {

    }

    /// <summary>
    /// The flag sets whether the ribbon's remove-note action is enabled.
    /// </summary>
    public class GlpNoteSelectionNull
    {
        public bool IsRemoveNoteEnabled { get; private set; }

        public GlpNoteSelectionNull(bool isRemoveNoteEnabled)
        {
            IsRemoveNoteEnabled = isRemoveNoteEnabled;
        }
    }
}
