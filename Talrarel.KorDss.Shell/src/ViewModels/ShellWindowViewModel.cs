using System;
using System.Windows.Input;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Views;
using Talrarel.KorDss.Shell.Views.Settings;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Shell.ViewModels
{
    /// <summary>
    /// The shell window's data: its title, the backstage's About and Import pages and its Settings
    /// and licence entries. Disposing it, when the window closes, releases the handheld connection.
    /// </summary>
    public class ShellWindowViewModel : IDisposable
    {
        private readonly IProgramNameProvider _programNameProvider;
        private readonly IAssemblyVersionProvider _assemblyVersionProvider;
        private readonly IConnectionManager _connectionManager;
        private readonly IShellNavigatorService _shellNavigatorService;

        public ShellWindowViewModel(
            AboutViewModel aboutViewModel,
            IImportViewModel importViewModel,
            IProgramNameProvider programNameProvider,
            IAssemblyVersionProvider assemblyVersionProvider,
            IConnectionManager connectionManager,
            IShellNavigatorService shellNavigatorService)
        {
            AboutViewModel = aboutViewModel;
            ImportViewModel = importViewModel;
            _programNameProvider = programNameProvider;
            _assemblyVersionProvider = assemblyVersionProvider;
            _connectionManager = connectionManager;
            _shellNavigatorService = shellNavigatorService;
        }

        /// <summary>
        /// The backstage's About page.
        /// </summary>
        public AboutViewModel AboutViewModel { get; private set; }

        /// <summary>
        /// The backstage's Import page.
        /// </summary>
        public IImportViewModel ImportViewModel { get; private set; }

        /// <summary>
        /// Shows the settings over the shell; their Save and Cancel close them.
        /// </summary>
        public ICommand OpenSettingsCommand
        {
            get { return new BasicCommands(() => OverlayNavigate(typeof(SettingsWindowView)), () => true); }
        }

        /// <summary>
        /// Shows the licence key entry over the shell; its buttons close it.
        /// </summary>
        public ICommand OpenLicenseActivatorCommand
        {
            get { return new BasicCommands(() => OverlayNavigate(typeof(LicenseActivatorView)), () => true); }
        }

        /// <summary>
        /// The program's name and version.
        /// </summary>
        public string WindowTitle
        {
            get { return _programNameProvider.ProgramName + " " + _assemblyVersionProvider.AssemblyVersion; }
        }

        /// <summary>
        /// Releases the handheld connection.
        /// </summary>
        public void Dispose()
        {
            _connectionManager.Dispose();
        }

        private void OverlayNavigate(Type view)
        {
            // The views are registered under their type names.
            _shellNavigatorService.OverlayNavigate(new Uri(view.ToString(), UriKind.Relative));
        }
    }
}
