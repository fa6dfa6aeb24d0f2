/*
 * Window subset for showing content modally: set Content, size and startup location, optionally
 * bind a property, then call ShowDialog for a nullable result.
 */
using System.Windows;
using System.Windows.Data;

namespace Talrarel.KorDss.Shell.Helpers
{
    public interface IWindow
    {
        object Content { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        WindowStartupLocation WindowStartupLocation { get; set; }

        BindingExpressionBase SetBinding(DependencyProperty dp, BindingBase binding);

        bool? ShowDialog();
    }
}
