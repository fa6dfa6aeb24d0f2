using System.Windows;

namespace Talrarel.KorDss.Shell.Helpers
{
    /// <summary>
    /// The running WPF application behind IApplication.
    /// </summary>
    public class ApplicationWrapper : IApplication
    {
        /// <summary>
        /// Shuts the current application down.
        /// </summary>
        public void Shutdown()
        {
            Application.Current.Shutdown();
        }
    }
}
