/*
 * Builds the site group management screen from its XAML and binds it to the given view model.
 */
using System.Windows.Controls;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Sites;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Views.Sites
{
    /// <summary>
    /// Interaction logic for SiteGroupManagementView.xaml
    /// </summary>
    public partial class SiteGroupManagementView : UserControl
    {
        public SiteGroupManagementView(SiteGroupManagementViewModel viewModel)
        {
            InitializeComponent();
            // Bindings in the XAML that have no source of their own read from this view model.
            DataContext = viewModel;
        }
    }
}
