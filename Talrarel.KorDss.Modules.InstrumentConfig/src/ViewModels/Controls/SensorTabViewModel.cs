/*
 * Holds the header text, icon and view model for one sensor tab. The header and icon are fixed at
 * construction, but the view model can be replaced later.
 */
using System.Windows.Media;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Controls
{
    public class SensorTabViewModel
    {
        public string Header { get; private set; }
        public ImageSource ImageSource { get; private set; }
        public object ViewModel { get; set; }

        public SensorTabViewModel(string header, ImageSource imageSource, object viewModel)
        {
            Header = header;
            ImageSource = imageSource;
            ViewModel = viewModel;
        }
    }
}
