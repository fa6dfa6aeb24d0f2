namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;

    using Talrarel.Common.Enums;

    public partial class FilterStaticDataViewModel
    {
        /// <summary>
        /// Every parameter the instruments offer, plus the ones the handheld adds to its log
        /// files itself.
        /// </summary>
        private IEnumerable<ParamCode> GetParamCodesToFilterOn()
        {
            return _availableParamCodeProvider.AvailableParams.Concat(GenerateListOfSpecialParamsToBeManuallyAdded());
        }
    }
}
