/*
 * Turns up to six user-entered turbidity reference pairs into six sensor coefficients and sends
 * them to the connected device. Each FNUNTUValue row supplies an x value and the matching TSSTurb
 * row a y value. The two Generate*PolynomialData methods parse rows from the top and stop at the
 * first one that fails. ApplyCurrentTurbConfigSettings requires at least two parsed values on each
 * side, fits a polynomial through the points and stores the coefficients in
 * _currentTurbidityConfig. It then passes that model with the sensor serial number to the device
 * and reports the outcome in a popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrarel.Common.Models;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using MathNet.Numerics;
using MathNet.Numerics.LinearRegression;

namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
    public class TurbidityConfigViewModel : NotifyPropertyChangedBase, ITurbidityConfigViewModel
    {
        public Visibility TurbConfigVis
        {
            get { return _turbConfigVis; }
            set
            {
                _turbConfigVis = value;
                RaisePropertyChangedEvent(() => TurbConfigVis);
            }
        }

        public string FNUNTUValue1
        {
            get { return _fnuNTUValue1; }
            set
            {
                _fnuNTUValue1 = value;
                RaisePropertyChangedEvent(() => FNUNTUValue1);
            }
        }

        public string FNUNTUValue2
        {
            get { return _fnuNTUValue2; }
            set
            {
                _fnuNTUValue2 = value;
                RaisePropertyChangedEvent(() => FNUNTUValue2);
            }
        }

        public string FNUNTUValue3
        {
            get { return _fnuNTUValue3; }
            set
            {
                _fnuNTUValue3 = value;
                RaisePropertyChangedEvent(() => FNUNTUValue3);
            }
        }

        public string FNUNTUValue4
        {
            get { return _fnuNTUValue4; }
            set
            {
                _fnuNTUValue4 = value;
                RaisePropertyChangedEvent(() => FNUNTUValue4);
            }
        }

        public string FNUNTUValue5
        {
            get { return _fnuNTUValue5; }
            set
            {
                _fnuNTUValue5 = value;
                RaisePropertyChangedEvent(() => FNUNTUValue5);
            }
        }

        public string FNUNTUValue6
        {
            get { return _fnuNTUValue6; }
            set
            {
                _fnuNTUValue6 = value;
                RaisePropertyChangedEvent(() => FNUNTUValue6);
            }
        }

        public string TSSTurb1
        {
            get { return _tssTurb1; }
            set
            {
                _tssTurb1 = value;
                RaisePropertyChangedEvent(() => TSSTurb1);
            }
        }

        public string TSSTurb2
        {
            get { return _tssTurb2; }
            set
            {
                _tssTurb2 = value;
                RaisePropertyChangedEvent(() => TSSTurb2);
            }
        }

        public string TSSTurb3
        {
            get { return _tssTurb3; }
            set
            {
                _tssTurb3 = value;
                RaisePropertyChangedEvent(() => TSSTurb3);
            }
        }

        public string TSSTurb4
        {
            get { return _tssTurb4; }
            set
            {
                _tssTurb4 = value;
                RaisePropertyChangedEvent(() => TSSTurb4);
            }
        }

        public string TSSTurb5
        {
            get { return _tssTurb5; }
            set
            {
                _tssTurb5 = value;
                RaisePropertyChangedEvent(() => TSSTurb5);
            }
        }

        public string TSSTurb6
        {
            get { return _tssTurb6; }
            set
            {
                _tssTurb6 = value;
                RaisePropertyChangedEvent(() => TSSTurb6);
            }
        }

        Visibility _turbConfigVis = Visibility.Collapsed;
        /// <summary>
        /// Every field starts empty, so rows the user leaves untouched cannot be parsed and only
        /// the rows filled in from the top reach the fit.
        /// </summary>
        string _tssTurb1 = string.Empty;
        string _tssTurb2 = string.Empty;
        string _tssTurb3 = string.Empty;
        string _tssTurb4 = string.Empty;
        string _tssTurb5 = string.Empty;
        string _tssTurb6 = string.Empty;

        string _fnuNTUValue1 = string.Empty;
        string _fnuNTUValue2 = string.Empty;
        string _fnuNTUValue3 = string.Empty;
        string _fnuNTUValue4 = string.Empty;
        string _fnuNTUValue5 = string.Empty;
        string _fnuNTUValue6 = string.Empty;

        readonly IInstrumentTranslations _translations;
        readonly IConnectionManager _connectionManager;
        readonly IPopupManager _popupManager;

        TurbidityConfigModel _currentTurbidityConfig;

        public TurbidityConfigViewModel(IPopupManager popupManager, IInstrumentTranslations translations, IConnectionManager connectionManager)
        {
            _popupManager = popupManager;
            _translations = translations;
            _connectionManager = connectionManager;
            // Coefficients stay all zero until the first successful fit replaces them.
            _currentTurbidityConfig = new TurbidityConfigModel(0, 0, 0, 0, 0, 0);
        }

        public void ApplyCurrentTurbConfigSettings(string currentSensorSN)
        {
            // check to be sure we have the minimum # of entries (2)
            if (!MinimumTwoEntries())
            {
                _popupManager.EnqueueOkMessage(_translations.ErrorApplyingTurbiditySettings, _translations.AMinimumOf2MeasurementsAreRequiredBeforeApplyingTheNewTurbiditySettings + Environment.NewLine + _translations.PressOKToContinue + ".");
                return;
            }

            // The && means the device is called only when the fit succeeded. A fitted model stays
            // in _currentTurbidityConfig even if the device then rejects it, and both failures
            // share one error message.
            if (UpdateTurbidityConfigFromUserValues() && _connectionManager.ConnectedDevice.ApplyTurbiditySettingsToSensor(_currentTurbidityConfig, currentSensorSN))
                _popupManager.EnqueueOkMessage(_translations.TurbiditySettingsAppliedSuccessfully, _translations.TheSelectedTurbiditySettingsHaveBeenAppliedSuccessfully +
                    Environment.NewLine + Environment.NewLine + _translations.TheFollowingCoefficientsWereAppliedToTheTurbiditySensor + Environment.NewLine + "C1: " + _currentTurbidityConfig.C1 +
                    Environment.NewLine + "C2: " + _currentTurbidityConfig.C2 + Environment.NewLine + "C3: " + _currentTurbidityConfig.C3 + Environment.NewLine + "C4: " + _currentTurbidityConfig.C4 +
                    Environment.NewLine + "C5: " + _currentTurbidityConfig.C5 + Environment.NewLine + "C6: " + _currentTurbidityConfig.C6 + Environment.NewLine + Environment.NewLine + _translations.PressOKToContinue + ".");
            else
                _popupManager.EnqueueOkMessage(_translations.ErrorApplyingTurbiditySettings, _translations.AnErrorOccuredWhenApplyingTheSelectedTurbiditySettings + Environment.NewLine + _translations.PleaseTryAgain_extra2);
        }

        public void ClearLastCalibrationLabels()
        {
            // Clears only the entry fields; the last fitted coefficients in
            // _currentTurbidityConfig remain.
            FNUNTUValue1 = FNUNTUValue2 = FNUNTUValue3 = FNUNTUValue4 = FNUNTUValue5 = FNUNTUValue6 = TSSTurb1 = TSSTurb2 = TSSTurb3 = TSSTurb4 = TSSTurb5 = TSSTurb6 = string.Empty;
        }

        bool UpdateTurbidityConfigFromUserValues()
        {
            try
            {
                var x = GenerateXPolynomialData();
                var y = GenerateYPolynomialData();
                // MinimumTwoEntries checks each side separately, so the counts can still differ
                // here, for example three FNU/NTU values and two TSS values. In that case the fit
                // is refused rather than dropping the extra point.
                if (x.Length == 0 || x.Length != y.Length) return false;

                // The degree is one less than the number of points, so with distinct x values the
                // polynomial passes through every point, and x.Length coefficients come back with
                // the constant term first. Example: x = [0, 10] and y = [0, 20] give degree 1 and
                // coefficients [0, 2], stored as C1 = 0, C2 = 2 and C3..C6 = 0.
                var newConfigValues = Fit.Polynomial(x, y, x.Length - 1, DirectRegressionMethod.QR);
                // Coefficient i becomes C(i+1), narrowed from double to float. Positions beyond
                // the fitted degree are zero, and six rows fill all six.
                _currentTurbidityConfig = new TurbidityConfigModel(
                    (float)newConfigValues[0], // c1
                    newConfigValues.Length > 1 ? (float)newConfigValues[1] : 0, // c2
                    newConfigValues.Length > 2 ? (float)newConfigValues[2] : 0, // c3
                    newConfigValues.Length > 3 ? (float)newConfigValues[3] : 0, // c4
                    newConfigValues.Length > 4 ? (float)newConfigValues[4] : 0, // c5
                    newConfigValues.Length > 5 ? (float)newConfigValues[5] : 0  // c6
                    );
                return true;
            }
            catch
            {
                // Any exception from the fit is reported as a failed update, and the previous
                // _currentTurbidityConfig stays in place.
                return false;
            }
        }

        bool MinimumTwoEntries()
        {
            // The y side is parsed only when the x side already has two values.
            var xData = GenerateXPolynomialData();
            if (xData.Length < 2) return false;

            var yData = GenerateYPolynomialData();
            return yData.Length >= 2;
        }

        //xVals
        double[] GenerateXPolynomialData()
        {
            // Double.Parse uses the current culture and throws on empty, null or non-numeric text,
            // and each catch returns what was parsed so far. Example: rows "1", "", "3" give [1],
            // so the third row never reaches the fit.
            var vals = new List<double>();
            try { vals.Add(Double.Parse(FNUNTUValue1)); }
            catch { return vals.ToArray(); }
            try { vals.Add(Double.Parse(FNUNTUValue2)); }
            catch { return vals.ToArray(); }
            try { vals.Add(Double.Parse(FNUNTUValue3)); }
            catch { return vals.ToArray(); }
            try { vals.Add(Double.Parse(FNUNTUValue4)); }
            catch { return vals.ToArray(); }
            try { vals.Add(Double.Parse(FNUNTUValue5)); }
            catch { return vals.ToArray(); }
            try { vals.Add(Double.Parse(FNUNTUValue6)); }
            catch { return vals.ToArray(); }
            return vals.ToArray();
        }

        //yVals
        double[] GenerateYPolynomialData()
        {
            // Applies the same top-down prefix rule as the x data to the TSSTurb rows.
            var vals = new List<double>();
            try { vals.Add(Double.Parse(TSSTurb1)); }
            catch { return vals.ToArray(); }
            try { vals.Add(Double.Parse(TSSTurb2)); }
            catch { return vals.ToArray(); }
            try { vals.Add(Double.Parse(TSSTurb3)); }
            catch { return vals.ToArray(); }
            try { vals.Add(Double.Parse(TSSTurb4)); }
            catch { return vals.ToArray(); }
            try { vals.Add(Double.Parse(TSSTurb5)); }
            catch { return vals.ToArray(); }
            try { vals.Add(Double.Parse(TSSTurb6)); }
            catch { return vals.ToArray(); }
            return vals.ToArray();
        }
    }
}
