using System;
using System.Globalization;

namespace Talrarel.Wpf.Utilities
{
    /// <summary>
    /// A command whose action takes a typed parameter. A parameter of another type, such as the
    /// text "2" given in XAML for an int, is converted to T first.
    /// </summary>
    public class BasicCommands<T> : BasicCommands
    {
        /// <summary>
        /// Wraps a typed action and a can-execute check.
        /// </summary>
        public BasicCommands(Action<T> execute, Func<bool> canExecute)
            : base(parameter => execute(parameter is T ? (T)parameter : (T)Convert.ChangeType(parameter, typeof(T), CultureInfo.InvariantCulture)), canExecute)
        {
        }
    }
}
