using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Modules.Glp.Domain;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// The parameters and sensor types offered as filter check boxes.
    /// </summary>
    public partial class SelectGlpDataModel
    {
        /// <summary>
        /// The handheld's parameters, then any other parameter a loaded record holds, so that no
        /// loaded record is left without its check box.
        /// </summary>
        private IEnumerable<ParamCode> GetParamCodesToFilterOn()
        {
            return _availableParamCodeProvider.AvailableParams.Union(LoadedCalInfos().Select(calInfo => calInfo.CalParm));
        }

        /// <summary>
        /// The handheld's sensor types, then any other type a loaded record holds.
        /// </summary>
        private IEnumerable<ProbeType> GetProbeTypesToFilterOn()
        {
            return _probesProvider.AvailableProbes.Union(LoadedCalInfos().Select(calInfo => calInfo.ParentSensorDesc.SensorType));
        }

        private IEnumerable<CalInfo> LoadedCalInfos()
        {
            return AllHandheldList.SelectMany(handheld => handheld.SensorDescriptionInfo).SelectMany(sensor => sensor.SensorCalInfo);
        }
    }
}
