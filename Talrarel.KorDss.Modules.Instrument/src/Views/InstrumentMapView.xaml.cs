/*
 * Code-behind for the instrument map view: binds the view to the injected InstrumentMapViewModel
 * and forwards tree selection changes to it according to the selected item's type.
 */
using System.Windows;
using System.Windows.Controls;
using Talrarel.KorDss.Modules.Instrument.Models;
using Talrarel.KorDss.Modules.Instrument.ViewModels;

namespace Talrarel.KorDss.Modules.Instrument.Views
{
    public partial class InstrumentMapView
    {
        readonly InstrumentMapViewModel _instrumentMapViewModel;
        
        public InstrumentMapView(InstrumentMapViewModel instrumentMapViewModel)
        {
            InitializeComponent();
            _instrumentMapViewModel = instrumentMapViewModel;
            DataContext = instrumentMapViewModel;
        }

        /// <summary>
        /// Matching uses exact runtime types, so a subclass of either description view model falls
        /// through to the clear branch. A null selection changes nothing.
        /// </summary>
        public void TreeviewMap_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if(e != null && e.NewValue != null)
            {
                if (e.NewValue.GetType() == typeof (SensorDescriptionViewModel))
                    _instrumentMapViewModel.SensorDescriptionSelected(e.NewValue as SensorDescriptionViewModel);
                else if (e.NewValue.GetType() == typeof(HandheldDescriptionViewModel))
                    _instrumentMapViewModel.HandheldDescriptionSelected(e.NewValue as HandheldDescriptionViewModel);
                else _instrumentMapViewModel.ClearLastCalibrationLabels();
            }
        }
    }
}
