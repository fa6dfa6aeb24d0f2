/*
 * Builds the site management screen from its XAML and makes the given view model its data context.
 */
using System.Windows.Controls;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Sites;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Views.Sites
{
    /// <summary>
    /// Interaction logic for SiteManagementView.xaml
    /// </summary>
    public partial class SiteManagementView : UserControl
    {
        public SiteManagementView(SiteManagementViewModel viewModel)
        {
            InitializeComponent();
            // XAML bindings that name no other source read from this view model.
            DataContext = viewModel;
        }
    }
}
