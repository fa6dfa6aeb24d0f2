// Stand-in for Xceed.Wpf.Toolkit.Primitives.UpDownBase<T>: a value with a default, stepped up and
// down with the Up and Down keys, and the text shown for the value; no spinner is drawn.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Xceed.Wpf.Toolkit.Primitives
{
    /// <summary>
    /// A control whose value is stepped up and down.
    /// </summary>
    public abstract class UpDownBase<T> : Control
    {
        /// <summary>
        /// The Value dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(T), typeof(UpDownBase<T>),
                new FrameworkPropertyMetadata(default(T), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        /// <summary>
        /// The DefaultValue dependency property.
        /// </summary>
        public static readonly DependencyProperty DefaultValueProperty =
            DependencyProperty.Register("DefaultValue", typeof(T), typeof(UpDownBase<T>), new PropertyMetadata(default(T)));

        /// <summary>
        /// The Text dependency property.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(UpDownBase<T>), new PropertyMetadata(string.Empty));

        /// <summary>
        /// The current value.
        /// </summary>
        public T Value
        {
            get { return (T)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// The value a step takes when there is no value yet.
        /// </summary>
        public T DefaultValue
        {
            get { return (T)GetValue(DefaultValueProperty); }
            set { SetValue(DefaultValueProperty, value); }
        }

        /// <summary>
        /// The text shown for the value, made by ConvertValueToText on each change.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Steps the value up.
        /// </summary>
        protected abstract void OnIncrement();

        /// <summary>
        /// Steps the value down.
        /// </summary>
        protected abstract void OnDecrement();

        /// <summary>
        /// The text for the current value: its plain string, or empty for no value.
        /// </summary>
        protected virtual string ConvertValueToText()
        {
            return Value == null ? string.Empty : Value.ToString();
        }

        /// <summary>
        /// The Up key steps the value up and the Down key steps it down.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                OnIncrement();
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                OnDecrement();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        private static void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var upDown = (UpDownBase<T>)sender;
            upDown.Text = upDown.ConvertValueToText();
        }
    }
}
