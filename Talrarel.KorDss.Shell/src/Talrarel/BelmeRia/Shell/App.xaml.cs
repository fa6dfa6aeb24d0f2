/*
 * Starts the WPF application: on startup it hooks three global exception sources, waits for any
 * running ApplicationUpdater process to exit, and then runs the Bootstrapper, which is disposed on
 * exit or through Dispose. Every unhandled exception from those sources is formatted, shown in a
 * modal error window on the UI dispatcher, and then ends the process.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Talrarel.KorDss.Shell.Startup;
using Views = Talrarel.KorDss.Shell.Views;

namespace Talrarel.BelmeRia.Shell
{
    public partial class App : IDisposable
    {
        private Bootstrapper _bootstrapper;

        protected override void OnStartup(StartupEventArgs e)
        {
            // Register application-wide exception handler
            AppDomain.CurrentDomain.UnhandledException += (s, r) => LogUnhandledException((Exception)r.ExceptionObject, "AppDomain.CurrentDomain.UnhandledException");
            // Handled is never set here, but the shared handler kills the process once the dialog
            // closes, so no exception reaching it returns to normal flow.
            DispatcherUnhandledException += (s, r) => LogUnhandledException(r.Exception, "Application.Current.DispatcherUnhandledException");
            TaskScheduler.UnobservedTaskException += (s, r) => LogUnhandledException(r.Exception, "TaskScheduler.UnobservedTaskException");

            // NOTE: Wait for application updater (if any) to exit.
            WaitForProcessToStop("ApplicationUpdater", 50);

            base.OnStartup(e);

            ConfigureBootstrapper();
        }

        private void ConfigureBootstrapper()
        {
            // boot the application and initialize all module.
            _bootstrapper = new Bootstrapper();
            _bootstrapper.Run();
        }

        private void LogUnhandledException(Exception exception, string eventDescription)
        {
            // For an exception with no inner exception, the text is the exception's ToString, then
            // "from event", the source name, a tab-indented "InnerException: None" line and a
            // dashed separator.
            var errorString = $"{Environment.NewLine}{exception} from event {eventDescription}{Environment.NewLine}\tInnerException: {(exception.InnerException == null ? "None" : exception.InnerException.Message)}{Environment.NewLine}---------------------------";
            ShowFriendlyErrorWindow(errorString);
            // Kill runs only after the dialog closes, because Dispatcher.Invoke blocks until
            // ShowDialog returns.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        private void ShowFriendlyErrorWindow(string errorString)
        {
            // Invoke marshals to the UI thread, so exceptions raised on background threads can
            // still show a WPF window.
            Application.Current.Dispatcher.Invoke(
                new Action(() => new Views.FriendlyErrorWindow(errorString).ShowDialog()));
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Application.Exit" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.Windows.ExitEventArgs" /> that contains the event data.</param>
        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);

            // The null check covers an exit before the bootstrapper was assigned.
            _bootstrapper?.Dispose();
        }

        /// <summary>
        /// With a limit of 50, the loop runs at most 51 times at 100 ms each, about 5.1 seconds,
        /// and returns false once the count passes the limit.
        /// </summary>
        private static bool WaitForProcessToStop(string processName, int maxIterationToWait)
        {
            System.Diagnostics.Process[] processes;
            var totalIteration = 0;

            // The do-while form sleeps at least once, so startup always waits 100 ms even with no
            // updater running.
            do
            {
                // NOTE: Wait for application updater (if any) to exit.
                Thread.Sleep(100);
                processes = System.Diagnostics.Process.GetProcessesByName(processName);
                totalIteration++;
            }
            while (processes.Any() && totalIteration <= maxIterationToWait);

            return totalIteration <= maxIterationToWait;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _bootstrapper.Dispose();
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with
        /// freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void OnManipulationBoundaryFeedback(object sender, ManipulationBoundaryFeedbackEventArgs e)
        {
            // Marking the event handled stops WPF's default window-bounce feedback when a touch
            // manipulation goes past the window's bounds.
            e.Handled = true;
        }
    }
}
