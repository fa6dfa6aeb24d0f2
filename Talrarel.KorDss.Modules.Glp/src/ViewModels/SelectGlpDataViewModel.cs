/*
 * Backs the GLP data-selection overlay. The view binds to Model for the filter fields and results,
 * and to the commands here for close, apply and clearing the date bounds. Applying updates the
 * model's handheld list from the filter, hands it to the viewer manager and navigates to the data
 * view. Every navigation to this screen resets the model's screen layout.
 */
using GalaSoft.MvvmLight.Command;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Entities;
using Talrarel.KorDss.Modules.Glp.Services;
using Talrarel.KorDss.Modules.Glp.Services.Interfaces;
using Talrarel.Wpf.Utilities;
using System.Windows.Input;

namespace Talrarel.KorDss.Modules.Glp.ViewModels
{
    public sealed class SelectGlpDataViewModel : NotifyPropertyChangedBase, INavigationAware
    {
        private readonly ISelectGlpDataModel _selectGlpDataModel;
        private readonly IGlpViewerManager _glpViewerManager;
        private readonly IGlpNavigatorService _navigatorService;
        private bool _isSelectAllEnabled;

        /// <summary>
        /// Each read builds a new command whose can-execute test returns true, so this view model
        /// never disables the buttons.
        /// </summary>
        public ICommand CloseDataSelectionWindowDialog
        {
            get
            {
                return new BasicCommands(CloseWindowDialogExecute, () => true);
            }
        }
        public ICommand ApplyDataSelectionWindowDialog
        {
            get
            {
                return new BasicCommands(ApplySaveWindowDialogExecute, () => true);
            }
        }
        public ICommand ClearStartDate
        {
            get
            {
                return new BasicCommands(ClearStartDateExecute, () => true);
            }
        }
        public ICommand ClearEndDate
        {
            get
            {
                return new BasicCommands(ClearEndDateExecute, () => true);
            }
        }


        public SelectGlpDataViewModel(
            IGlpViewerManager glpViewerManager,
            IGlpNavigatorService navigatorService,
            ISelectGlpDataModel selectGlpDataModel)
        {
            _glpViewerManager = glpViewerManager;
            _navigatorService = navigatorService;
            _selectGlpDataModel = selectGlpDataModel;
        }

        /// <summary>
        /// Every set, even to the same value, notifies and then applies the value to all currently
        /// filtered results in the model.
        /// </summary>
        public bool IsSelectAllEnabled
        {
            get { return _isSelectAllEnabled; }
            set
            {
                _isSelectAllEnabled = value;
                this.RaisePropertyChangedEvent(() => IsSelectAllEnabled);
                _selectGlpDataModel.SetEnabledPropertyOfAllFilteredResults(value);
            }
        }

        public ISelectGlpDataModel Model
        {
            get { return _selectGlpDataModel; }
        }

        private void CloseWindowDialogExecute()
        {
            _navigatorService.CloseOverlay();
        }

        private void ClearStartDateExecute()
        {
            _selectGlpDataModel.StartDate = null;
        }

        private void ClearEndDateExecute()
        {
            _selectGlpDataModel.EndDate = null;
        }

        /// <summary>
        /// Order matters: the handheld list is refreshed from the current filter before
        /// TransformToSingleSensorDescriptionList reads it, and the overlay closes before
        /// navigation to the data view.
        /// </summary>
        private void ApplySaveWindowDialogExecute()
        {
            _selectGlpDataModel.UpdateHandheldListWithCurrentFilterSelection();
            _navigatorService.CloseOverlay();
            _glpViewerManager.TransformToSingleSensorDescriptionList(_selectGlpDataModel.HandheldList);
            _navigatorService.NavigateToViewGlpData();
        }

        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation to the view instead
        /// of creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Runs on each arrival, so the model's screen layout is reset every time the view is
        /// shown.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _selectGlpDataModel.ResetScreenLayout();
        }
    }
}
