/*
 * Defines the live data model. For each sensor parameter it keeps observable chart points over
 * time and over depth, plus raw values. It lists all and available parameters, tracks handheld
 * state and raises property changes. New readings enter through AddMultiParameterMeasurement, and
 * ClearMeasurements and ClearAll clear it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Modules.DataView.Charts;

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    public interface ILiveDataModel : INotifyPropertyChanged
    {
        IDictionary<SensorParameter, ObservableCollection<ChartPoint<DateTime, double>>> TimeSeriesValueDictionary { get; }
        IDictionary<SensorParameter, ObservableCollection<ChartPoint<double, double>>> DepthSeriesValueDictionary { get; }
        IDictionary<SensorParameter, ObservableCollection<double>> ParameterValueDictionary { get; }
        IList<SensorParameter> AllSensorParameters { get; }
        IList<SensorParameter> AvailableSensorParameters { get; }
        void ClearMeasurements();
        void ClearAll();
        HandheldState HandheldState{ get; set; }
        void AddMultiParameterMeasurement(MultiSensorParameterMeasurement measurement);
    }
}
