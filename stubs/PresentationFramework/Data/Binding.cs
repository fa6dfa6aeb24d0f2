// Stand-in of WPF's System.Windows.Data.Binding (PresentationFramework) for running tests under
// Mono: a binding's settings, recorded, not evaluated.
namespace System.Windows.Data
{
    /// <summary>
    /// A binding to a property path of the data context or a source.
    /// </summary>
    public class Binding : BindingBase
    {
        /// <summary>
        /// A binding with no path.
        /// </summary>
        public Binding()
        {
            Mode = BindingMode.Default;
        }

        /// <summary>
        /// A binding to this path.
        /// </summary>
        public Binding(string path)
            : this()
        {
            if (path != null)
            {
                Path = new PropertyPath(path);
            }
        }

        /// <summary>
        /// The property path bound to.
        /// </summary>
        public PropertyPath Path { get; set; }

        /// <summary>
        /// Which way values are carried.
        /// </summary>
        public BindingMode Mode { get; set; }
    }
}
