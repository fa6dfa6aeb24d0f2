using System.Collections.Generic;
using System.Collections.ObjectModel;
using Talrarel.KorDss.Modules.Glp.Domain;
using Talrarel.KorDss.Modules.Glp.ViewModels;

namespace Talrarel.KorDss.Modules.Glp.Services.Interfaces
{
    /// <summary>
    /// Defines a service which can help Transform different collections used 
    /// in the system.
    /// </summary>
    public interface IGlpDataTransformer
    {
        /// <summary>
        /// Generates all of the filtered cal infos that are in the filter list of the parent SensorDescription and 
        /// should be available for filtering for the IGlpDataSelectModel.
        /// </summary>
        /// <param name="sourceHandheldList">The sensor descriptions/ cal infos to filter.</param>
        ObservableCollection<FilterCalibrationInfoViewModel> Generate_FilteredCalInfoList_From_HandheldDescriptionList(ObservableCollection<HandheldDescription> sourceHandheldList);

        /// <summary>
        /// Finds the CalInfo acossicated with the FilterCalibrationInfoViewModel in the source document. 
        /// Since the IGlpDataSelectModel only has filtered results, we need to find the the entities to display.
        /// </summary>
        /// <param name="sourceHandheldDescriptionList">The source document to find the associated CalInfos in</param>
        /// <param name="filteredCalInfoViewModel">The filtered view model to find in the source documet.</param>
        CalInfo FindCalInfoMatchingFilterCalibrationInfo(IEnumerable<HandheldDescription> sourceHandheldDescriptionList, FilterCalibrationInfoViewModel filteredCalInfoViewModel);
    }
}
