// Stand-in of WPF's System.Windows.FrameworkTemplate (PresentationFramework) for running tests
// under Mono: the template's element tree is recorded; nothing is made from it here.
using System.Windows.Threading;

namespace System.Windows
{
    /// <summary>
    /// The base of templates.
    /// </summary>
    public abstract class FrameworkTemplate : DispatcherObject
    {
        /// <summary>
        /// Creates the template.
        /// </summary>
        protected FrameworkTemplate()
        {
        }

        /// <summary>
        /// The root of the elements the template makes.
        /// </summary>
        public FrameworkElementFactory VisualTree { get; set; }
    }
}
