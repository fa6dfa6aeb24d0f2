namespace Talrarel.KorDss.Wpf.Views
{
    using System.Windows.Controls;
    using Talrarel.KorDss.Wpf.ViewModels;

    /// <summary>
    /// The overlay that asks for a short text, such as a file name.
    /// </summary>
    public partial class PopupTextEnterView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the PopupTextEnterView class over its view model.
        /// </summary>
        public PopupTextEnterView(PopupTextEnterViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
