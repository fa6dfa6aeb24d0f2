/*
 * Drives three imports (GLP, instrument configuration, binary file) from bound commands and
 * mirrors their progress in Message and ProgressPercentage. Starting any import sets
 * IsAnyImportProcessActive, which disables all three commands until a progress report marks
 * completion, so only one import can be started from here at a time. Launchers report through
 * OnProgressUpdated, and each report is queued onto the dispatcher before any bound property
 * changes.
 */
using System;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Services.Progress;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Services.Importers;
using Microsoft.Practices.Prism.Commands;

namespace Talrarel.KorDss.Shell.ViewModels
{
    public class ImportViewModel : NotifyPropertyChangedBase, IImportViewModel
    {
        private readonly IGlpImporterLauncher _glpImporterLauncher;
        private readonly IInstrumentConfigImporterLauncher _instrumentConfigImporterLauncher;
        private readonly IExoBinaryFileImporterLauncher _binaryFileImporterLauncher;
        private readonly IServiceSettingsProvider _serviceSettings;
        private readonly IDispatcher _dispatcher;
        
        private readonly DelegateCommand _importGlpCommand;
        private readonly DelegateCommand _importInstrumentConfigCommand;
        private readonly DelegateCommand _importExoBinaryFileCommand;

        private string _message;
        private int _progressPercentage;
        /// <summary>
        /// One lock-out flag shared by all three imports; only a completed progress report clears
        /// it.
        /// </summary>
        private bool _isAnyImportProcessActive;

        public DelegateCommand ImportGlpCommand { get { return _importGlpCommand; } }
        public DelegateCommand ImportInstrumentConfigCommand { get { return _importInstrumentConfigCommand; } }
        public DelegateCommand ImportExoBinaryFileCommand { get { return _importExoBinaryFileCommand; } }

        public ImportViewModel(IGlpImporterLauncher glpImporterLauncher,
                               IInstrumentConfigImporterLauncher instrumentConfigImporterLauncher,
                               IExoBinaryFileImporterLauncher binaryFileImporterLauncher,
                               IServiceSettingsProvider serviceSettings,
                               IDispatcher dispatcher)
        {
            _glpImporterLauncher = glpImporterLauncher;
            _instrumentConfigImporterLauncher = instrumentConfigImporterLauncher;
            _binaryFileImporterLauncher = binaryFileImporterLauncher;
            _serviceSettings = serviceSettings;
            _dispatcher = dispatcher;
            // Each command's can-execute reads the same flag, so the three are enabled or disabled
            // together.
            _importGlpCommand = new DelegateCommand(ImportGlp, () => CanImportGlp);
            _importInstrumentConfigCommand = new DelegateCommand(ImportInstrumentConfig, () => CanImportInstrumentConfiguration);
            _importExoBinaryFileCommand = new DelegateCommand(ImportExoBinaryFile, () => CanImportExoBinaryFile);
        }

        public bool CanImportGlp { get { return !IsAnyImportProcessActive; } }
        public bool CanImportInstrumentConfiguration { get { return !IsAnyImportProcessActive; } }
        public bool CanImportExoBinaryFile { get { return !IsAnyImportProcessActive; } }

        /// <summary>
        /// Read straight from the service settings; it does not depend on whether an import is
        /// running.
        /// </summary>
        public bool IsImportExoBinaryFileEnabled { get { return _serviceSettings.IsExoBinaryFileImportEnabled; } }

        public string Message 
        { 
            get { return _message; }
            set { SetField(ref _message, value, () => Message); }
        }

        public int ProgressPercentage 
        {
            get { return _progressPercentage; }
            set { SetField(ref _progressPercentage, value, () => ProgressPercentage); }
        }

        public bool IsAnyImportProcessActive
        {
            get { return _isAnyImportProcessActive; }
            set
            {
                // SetField returns false when the value is unchanged, so CanExecuteChanged is
                // raised only on a real transition.
                if (!SetField(ref _isAnyImportProcessActive, value, () => IsAnyImportProcessActive)) 
                    return;

                // All three are raised because each command's can-execute reads this flag, and
                // bound controls re-query it only on this event.
                ImportGlpCommand.RaiseCanExecuteChanged();
                ImportInstrumentConfigCommand.RaiseCanExecuteChanged();
                ImportExoBinaryFileCommand.RaiseCanExecuteChanged();
            }
        }

        private void ImportGlp()
        {
            // Set before Launch so the commands are disabled before any progress arrives; a
            // completion report, applied later on the dispatcher, re-enables them.
            IsAnyImportProcessActive = true;
            _glpImporterLauncher.Launch(OnProgressUpdated);
        }

        private void ImportInstrumentConfig()
        {
            IsAnyImportProcessActive = true;
            _instrumentConfigImporterLauncher.Launch(OnProgressUpdated);
        }

        private void ImportExoBinaryFile()
        {
            IsAnyImportProcessActive = true;
            _binaryFileImporterLauncher.Launch(OnProgressUpdated);
        }

        private void OnProgressUpdated(IImportProgressMessage progress)
        {
            // BeginInvoke queues the update without waiting, so the launcher is not held up and
            // reports are applied in the order they were queued.
            _dispatcher.BeginInvoke(() => UpdateWithNewProgress(progress));
        }

        private void UpdateWithNewProgress(IImportProgressMessage progress)
        {
            Message = progress.Message;
            ProgressPercentage = progress.Progress.Value;

            // Only a report marked complete clears the flag and re-enables the three commands.
            if (progress.IsComplete)
                IsAnyImportProcessActive = false;
        }

        /// <summary>
        /// The message is cleared on close only when idle, so the last status of a running import
        /// is kept.
        /// </summary>
        public void OnClose()
        {
            if (!IsAnyImportProcessActive)
            {
                Message = "";
            }
        }
    }
}
