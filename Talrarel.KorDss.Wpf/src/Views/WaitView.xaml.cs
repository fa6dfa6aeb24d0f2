namespace Talrarel.KorDss.Wpf.Views
{
    using System.Windows.Controls;
    using Talrarel.KorDss.Wpf.ViewModels;

    /// <summary>
    /// The wait overlay: a busy indicator and the text that the popup manager updates.
    /// </summary>
    public partial class WaitView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the WaitView class over its view model.
        /// </summary>
        public WaitView(WaitViewModel waitViewModel)
        {
            InitializeComponent();
            DataContext = waitViewModel;
        }
    }
}
