/*
 * Defines the static-data screen's view model: a graph tab, visibility flags for the search hint,
 * graph and map tabs, and observable rows and columns for the measurement grid with a selected
 * index. The map control arrives through SetMapProvider, and AddPushPointsFromAvailableData adds
 * push points from the available data.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Talrarel.KorDss.Modules.DataView.Domain;
using Talrarel.KorDss.Modules.DataView.Views.Controls;
using Talrarel.KorDss.Wpf.Views.Controls;

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    public interface IStaticDataViewModel
    {
        StaticDataGraphTabViewModel GraphTab { get; }
        Visibility ClickSearchVisibility { get; }
        Visibility StaticDataGraphTabVisibility { get;}
        Visibility MappingTabVisibility { get;  }
        ICustomMapControl MappingService { get; }
        int SelectedMeasurementDataGridIndex { get; set; }
        ObservableCollection<MeasurementDataGridRowItemViewModel> MeasurementRowItemViewModels { get; set; }
        ObservableCollection<ColumnDetail> MeasurementColumns { get; set; }
        void SetMapProvider(ICustomMapControl mappingService);
        void AddPushPointsFromAvailableData();
    }
}
