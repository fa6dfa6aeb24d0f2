// Stand-in of WPF's System.Windows.Data.BindingExpressionBase (PresentationFramework) for running
// tests under Mono: a binding set on a target property, recorded, not evaluated.
namespace System.Windows.Data
{
    /// <summary>
    /// A binding in place on one property of one element.
    /// </summary>
    public class BindingExpressionBase
    {
        internal BindingExpressionBase(BindingBase binding, DependencyObject target, DependencyProperty targetProperty)
        {
            ParentBindingBase = binding;
            Target = target;
            TargetProperty = targetProperty;
        }

        /// <summary>
        /// The binding set.
        /// </summary>
        public BindingBase ParentBindingBase { get; private set; }

        /// <summary>
        /// The element bound.
        /// </summary>
        public DependencyObject Target { get; private set; }

        /// <summary>
        /// The property bound.
        /// </summary>
        public DependencyProperty TargetProperty { get; private set; }
    }
}
