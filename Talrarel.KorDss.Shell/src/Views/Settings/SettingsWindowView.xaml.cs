using System.Windows.Controls;
using Talrarel.KorDss.Shell.ViewModels.Settings;

namespace Talrarel.KorDss.Shell.Views.Settings
{
    /// <summary>
    /// The settings: a tab for each settings page, with Save and Cancel.
    /// </summary>
    public partial class SettingsWindowView : UserControl
    {
        public SettingsWindowView(ISettingsWindowViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
