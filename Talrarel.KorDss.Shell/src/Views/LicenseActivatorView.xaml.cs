using System.Windows.Controls;
using Talrarel.KorDss.Shell.ViewModels;

namespace Talrarel.KorDss.Shell.Views
{
    /// <summary>
    /// The licence key entry: the current mode, this computer's fingerprint and the new key.
    /// </summary>
    public partial class LicenseActivatorView : UserControl
    {
        public LicenseActivatorView(ILicenseActivatorViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
