/*
 * Defines one data-grid row for a single sensor parameter. The row carries the parameter's
 * identity: series key, parameter code, probe type, serial numbers, parent device and port, and
 * site. It also carries its statistics as numbers with string forms, and two toggles for the
 * measurement and profile graphs.
 */
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Modules.DataView.ViewModels;

namespace Talrarel.KorDss.Modules.DataView.Services
{
    public interface IParameterDataGridRowItemViewModel
    {
        bool IsMeasurementGraphEnabled { get; set; }
        bool IsProfileGraphEnabled { get; set; }
        bool IsDepthAvailable { get; }
        SeriesKey SeriesKey { get; }
        SensorParameter SensorParameter { get; }
        string ParamName { get; }
        string UnitName { get; }
        /// <summary>
        /// Min, max and average can be set from outside, while CurrentValue is read-only; each of
        /// the four numbers has a matching Str property below.
        /// </summary>
        double MinValue { get; set; }
        double MaxValue { get; set; }
        double Average { get; set; }
        double CurrentValue { get; }
        string MinValueStr { get; }
        string MaxValueStr { get; }
        string AverageStr { get; }
        string CurrentValueStr { get; }
        ProbeType ProbeType { get; }
        string ProbeTypeName { get; }
        string SondeSerialNumber { get; set; }
        string SensorSerialNumber { get; }
        ParamCode ParamCode { get; }
        string ParentDeviceName { get; }
        string ParentDeviceSerialNumber { get; }
        int ParentPort { get; }
        string SiteName { get; }
        Site Site { get; }
    }
}
