// Stand-in of WPF's System.Windows.Application (PresentationFramework) for running tests under
// Mono: the current application and its main window; pack URIs can be made once the class is in
// use, as in WPF; XAML components are not loaded.
namespace System.Windows
{
    using System.IO.Packaging;
    using System.Runtime.CompilerServices;
    using System.Windows.Threading;

    /// <summary>
    /// The running application.
    /// </summary>
    public class Application : DispatcherObject
    {
        static Application()
        {
            // WindowsBase's PackUriHelper registers the pack: URI scheme with Uri as it starts.
            RuntimeHelpers.RunClassConstructor(typeof(PackUriHelper).TypeHandle);
        }

        /// <summary>
        /// Creates the application; the first one made becomes Current.
        /// </summary>
        public Application()
        {
            if (Current == null)
            {
                Current = this;
            }
        }

        /// <summary>
        /// Raised when the Windows session ends (log off or shut down); never here.
        /// </summary>
        public event SessionEndingCancelEventHandler SessionEnding;

        /// <summary>
        /// The application of this process, or null before one is made.
        /// </summary>
        public static Application Current { get; private set; }

        /// <summary>
        /// The application's main window.
        /// </summary>
        public Window MainWindow { get; set; }

        /// <summary>
        /// Loads a XAML component's markup into it; here nothing is loaded, so the component keeps
        /// what its constructor made and its named parts stay unset.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
        }

        /// <summary>
        /// Ends the application.
        /// </summary>
        public void Shutdown()
        {
        }
    }
}
