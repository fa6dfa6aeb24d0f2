// Stand-in for Xceed.Wpf.Toolkit.WizardPage: one page of a Wizard; nothing is drawn.
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// A page of a Wizard, holding its content.
    /// </summary>
    public class WizardPage : ContentControl
    {
    }
}
