using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Modules.Glp.ViewModels;
using Talrarel.KorDss.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.Glp.Views
{
    public partial class ViewGlpView : UserControl, IRegionMemberLifetime, INavigationAware
    {
        /// <summary>
        /// Set once in the constructor; it is also the DataContext, so the code-behind and the
        /// bindings share one instance.
        /// </summary>
        private readonly ViewGlpViewModel _viewGlpViewModel;

        public ViewGlpView(ViewGlpViewModel viewGlpViewModel)
        {
            InitializeComponent();
            _viewGlpViewModel = viewGlpViewModel;
            // Set after InitializeComponent so the tree's ItemsSource binding resolves against
            // this view model.
            DataContext = _viewGlpViewModel;

        }

        // IRegionMemberLifetime
        #region IRegionMemberLifetime Members

        public bool KeepAlive
        {
            // The view is kept in its region after navigating away, so the notes decorator and the
            // tree selection persist.
            get { return true; }
        }

        #endregion


        // INavigationAware
        #region INavigationAware Members

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // The same instance is reused for every navigation request to this view.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        #endregion

        /// <summary>
        /// Fires when a new sensor is selected.
        /// Sets current note collection (belonging to selected sensor) to note decorator.
        /// </summary>
        public void TreeViewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Cleared before swapping collections so no note stays selected from the previous
            // sensor.
            _viewGlpViewModel.ClearSelectedNote();
            NotesAdornerDecorator.DisplayNotes = _viewGlpViewModel.Model.SelectedNoteCollection;

            // keep them in line with each other
            NotesAdornerDecorator.SetWidth(CalResultsBorder.ActualWidth - 10);
        }

        /// <summary>
        /// Fires when the cal result border size is changed
        /// </summary>
        public void CalResultsBorderSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Before any sensor is picked there are no notes to size, so resizing is skipped.
            if (NotesAdornerDecorator.DisplayNotes != null)
            {
                // Ten units narrower than the border, the same margin used on selection change;
                // change both together.
                NotesAdornerDecorator.SetWidth(CalResultsBorder.ActualWidth - 10);
            }
        }
    }
}
