namespace Talrarel.KorDss.Wpf.Views
{
#pragma warning disable 1591
    #region Using Directives

    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Controls;
    using Microsoft.Practices.Prism.Regions;
    using Talrarel.KorDss.Wpf.ViewModels; 
    #endregion Using Directives
    public partial class PopupSetIntervalView : UserControl, IRegionMemberLifetime
    {
        #region Fields

        /// <summary>
        /// Prevents instance of the view from being removed by RegionManager.
        /// </summary>
        public bool KeepAlive { get { return true; } }

        #endregion Fields




        #region Constructors

        /// <summary>        
        /// Initializes a new instance of the <see cref="PopupSetIntervalView"/> class.
        /// </summary>
        /// <param name="viewModel">
        /// The Set Interval View Model instance.
        /// </param>
        public PopupSetIntervalView(PopupSetIntervalViewModel viewModel)
        {
            // InitializeComponent has to run before DataContext is set so that the bindings
            // declared in XAML exist and pick up the view model.
            this.InitializeComponent();
            this.DataContext = viewModel;
        }

        #endregion Constructors
    }
#pragma warning restore 1591
}
