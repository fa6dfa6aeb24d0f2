// Stand-in of WPF's System.Windows.FrameworkElement (PresentationFramework) for running tests
// under Mono: properties store their values, events can be subscribed, bindings are recorded (not
// evaluated); nothing is laid out or drawn.
using System.Windows.Data;

namespace System.Windows
{
    /// <summary>
    /// An element with a name and a data context.
    /// </summary>
    public class FrameworkElement : UIElement
    {
        /// <summary>
        /// The DataContext property.
        /// </summary>
        public static readonly DependencyProperty DataContextProperty =
            DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement), new PropertyMetadata(null));

        /// <summary>
        /// The Name property.
        /// </summary>
        public static readonly DependencyProperty NameProperty =
            DependencyProperty.Register("Name", typeof(string), typeof(FrameworkElement), new PropertyMetadata(string.Empty));

        /// <summary>
        /// The Width property.
        /// </summary>
        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));

        /// <summary>
        /// The Height property.
        /// </summary>
        public static readonly DependencyProperty HeightProperty =
            DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));

        /// <summary>
        /// Raised when DataContext is set to another object.
        /// </summary>
        public event DependencyPropertyChangedEventHandler DataContextChanged;

        /// <summary>
        /// Raised when the element is shown in a window; nothing is shown here.
        /// </summary>
        public event RoutedEventHandler Loaded;

        /// <summary>
        /// Raised when the element leaves the window it was shown in.
        /// </summary>
        public event RoutedEventHandler Unloaded;

        /// <summary>
        /// The object the element's bindings read.
        /// </summary>
        public object DataContext
        {
            get { return GetValue(DataContextProperty); }
            set
            {
                var old = DataContext;
                SetValue(DataContextProperty, value);
                if (!ReferenceEquals(old, value) && DataContextChanged != null)
                {
                    DataContextChanged(this, new DependencyPropertyChangedEventArgs(DataContextProperty, old, value));
                }
            }
        }

        /// <summary>
        /// The element's name.
        /// </summary>
        public virtual string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        /// <summary>
        /// The asked-for width; NaN for automatic.
        /// </summary>
        public virtual double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        /// <summary>
        /// The asked-for height; NaN for automatic.
        /// </summary>
        public virtual double Height
        {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        /// <summary>
        /// Binds a property of this element; the binding is recorded, not evaluated.
        /// </summary>
        public BindingExpressionBase SetBinding(DependencyProperty dp, BindingBase binding)
        {
            return new BindingExpressionBase(binding, this, dp);
        }
    }
}
