namespace Talrarel.KorDss.Wpf.Views
{
    using System.Windows.Controls;
    using Wpf.ViewModels;

    /// <summary>
    /// Interaction logic for ProgressWaitView.xaml
    /// </summary>
    public partial class ProgressWaitView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the ProgressWaitView class.
        /// </summary>        
        /// <param name="progressWaitViewModel">
        /// The progress wait view model.
        /// </param>
        public ProgressWaitView(ProgressWaitViewModel progressWaitViewModel)
        {
            // The view model is injected through the constructor and set as DataContext after the
            // XAML loads, so its bindings resolve against it.
            this.InitializeComponent();            
            DataContext = progressWaitViewModel;
        }
    }
}
