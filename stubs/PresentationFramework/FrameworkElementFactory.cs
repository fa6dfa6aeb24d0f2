// Stand-in of WPF's System.Windows.FrameworkElementFactory (PresentationFramework) for running
// tests under Mono: the element type and the values and bindings set on it are recorded; no
// element is made from it here.
using System.Collections.Generic;
using System.Windows.Data;

namespace System.Windows
{
    /// <summary>
    /// A description of an element a template makes.
    /// </summary>
    public class FrameworkElementFactory
    {
        private readonly Dictionary<DependencyProperty, object> _values = new Dictionary<DependencyProperty, object>();

        /// <summary>
        /// A factory of elements of this type.
        /// </summary>
        public FrameworkElementFactory(Type type)
        {
            Type = type;
        }

        /// <summary>
        /// The type of element made.
        /// </summary>
        public Type Type { get; set; }

        /// <summary>
        /// Sets a property value of the elements made.
        /// </summary>
        public void SetValue(DependencyProperty dp, object value)
        {
            _values[dp] = value;
        }

        /// <summary>
        /// Binds a property of the elements made.
        /// </summary>
        public void SetBinding(DependencyProperty dp, BindingBase binding)
        {
            _values[dp] = binding;
        }
    }
}
