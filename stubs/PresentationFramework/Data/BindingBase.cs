// Stand-in of WPF's System.Windows.Data.BindingBase (PresentationFramework) for running tests under
// Mono: bindings are recorded, not evaluated.
using System.Windows.Markup;

namespace System.Windows.Data
{
    /// <summary>
    /// The base of bindings.
    /// </summary>
    public abstract class BindingBase : MarkupExtension
    {
        /// <summary>
        /// As a markup extension, the binding itself.
        /// </summary>
        public sealed override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
