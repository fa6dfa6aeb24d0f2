/*
 * Runs an external updater executable, without a window, from the path given by IPathProvider. It
 * runs only if that file exists and the session is not ending for logoff or shutdown. The session
 * state comes from WPF's Application.SessionEnding event.
 */
using System.IO;
using System.Security;
using System.Windows;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Shell.Utility
{
    public class ApplicationUpdaterLauncher : IApplicationUpdaterLauncher
    {
        private readonly IProcessWrapper _processWrapper;
        private readonly string _fileUpdaterMoverLocation;
        /// <summary>
        /// Written only by the SessionEnding handler; stays false if no handler was attached.
        /// </summary>
        private bool _isLogoffOrShutdown;

        public ApplicationUpdaterLauncher(IProcessWrapper processWrapper, IPathProvider pathProvider)
        {
            _processWrapper = processWrapper;
            _fileUpdaterMoverLocation = pathProvider.FileUpdaterMoverPath;
            // With no running WPF Application, nothing is subscribed and CanLaunch depends only on
            // the file.
            if (Application.Current != null) {
                Application.Current.SessionEnding += OnCurrentSessionEnding;
            }
        }

        private void OnCurrentSessionEnding(object sender, SessionEndingCancelEventArgs args)
        {
            _isLogoffOrShutdown = IsLogOffOrShutdown(args.ReasonSessionEnding);
        }

        private bool IsLogOffOrShutdown(ReasonSessionEnding reasonSessionEnding)
        {
            return (reasonSessionEnding == ReasonSessionEnding.Logoff || reasonSessionEnding == ReasonSessionEnding.Shutdown);
        }

        public void TryLaunch()
        {
            if (!CanLaunch()) return;

            StartUpdaterProcess();
        }

        private void StartUpdaterProcess()
        {
            _processWrapper.ExecuteFileWindowless(_fileUpdaterMoverLocation);
        }

        private bool CanLaunch()
        {
            // Checked on every call, so an updater written after construction is still found.
            bool isInstallerThere = File.Exists(_fileUpdaterMoverLocation);
            if (_isLogoffOrShutdown) {
                return false;
            }

            return isInstallerThere;
        }
    }
}
