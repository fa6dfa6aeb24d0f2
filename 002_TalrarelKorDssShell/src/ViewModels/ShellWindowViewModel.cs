using System;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Services;

namespace Talrarel.KorDss.Shell.ViewModels
{
    /// <summary>
    /// The shell window's data: its title and the backstage's About and Import pages. Disposing it,
    /// when the window closes, releases the handheld connection.
    /// </summary>
    public class ShellWindowViewModel : IDisposable
    {
        private readonly IProgramNameProvider _programNameProvider;
        private readonly IAssemblyVersionProvider _assemblyVersionProvider;
        private readonly IConnectionManager _connectionManager;

        public ShellWindowViewModel(
            AboutViewModel aboutViewModel,
            IImportViewModel importViewModel,
            IProgramNameProvider programNameProvider,
            IAssemblyVersionProvider assemblyVersionProvider,
            IConnectionManager connectionManager)
        {
            AboutViewModel = aboutViewModel;
            ImportViewModel = importViewModel;
            _programNameProvider = programNameProvider;
            _assemblyVersionProvider = assemblyVersionProvider;
            _connectionManager = connectionManager;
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
    }
}
