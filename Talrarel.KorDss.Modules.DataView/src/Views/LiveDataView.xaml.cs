using System.Diagnostics.CodeAnalysis;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.DataView.ViewModels;

namespace Talrarel.KorDss.Modules.DataView.Views
{
    /// <summary>
    /// Interaction logic for LiveDataView.xaml
    /// </summary>

    public sealed partial class LiveDataView : IRegionMemberLifetime
    {
        #region Fields...

        private readonly IMessenger _messenger;

        #endregion

        #region Constructor...
        /// <summary>
        /// Prism keeps this view alive after navigating away, so its grid and view model survive
        /// and are reused on return.
        /// </summary>
        public bool KeepAlive
        {
            get { return true; }
        }

        /// <summary>
        /// Constructs a new <see cref="LiveDataView" /> instance.
        /// This is the constructor that is called by the NavigationService when we are navigating to this workspace
        /// using PRISM.
        /// </summary>
        public LiveDataView(LiveDataViewModel liveDataViewModel, IMessenger messenger)
        {
            _messenger = messenger;
            InitializeComponent();
            DataContext = liveDataViewModel;
            // The grid is given the view model explicitly rather than relying on inheritance from
            // the view.
            CustomGrid.DataContext = DataContext;
        }
        #endregion
    }
}
