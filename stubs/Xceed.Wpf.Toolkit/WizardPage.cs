// Stand-in for Xceed.Wpf.Toolkit.WizardPage: one page of a Wizard and whether it lets the user on
// to the next page; nothing is drawn.
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// A page of a Wizard, holding its content.
    /// </summary>
    public class WizardPage : ContentControl
    {
        /// <summary>
        /// The CanSelectNextPage dependency property.
        /// </summary>
        public static readonly DependencyProperty CanSelectNextPageProperty =
            DependencyProperty.Register("CanSelectNextPage", typeof(bool?), typeof(WizardPage), new PropertyMetadata(null));

        /// <summary>
        /// Whether the user may go on to the next page; null leaves it to the wizard.
        /// </summary>
        public bool? CanSelectNextPage
        {
            get { return (bool?)GetValue(CanSelectNextPageProperty); }
            set { SetValue(CanSelectNextPageProperty, value); }
        }
    }
}
