/*
 * Holds the editable ODO membrane cap settings for the connected sensor as display strings and
 * pushes them to the device. SetModel loads an OdoMembraneConfigModel and copies its gain, date,
 * serial and eight K values into bound string properties. TryToApplyOdoSensorCapSettings goes the
 * other way: it writes the trimmed strings back into the model, checks the model's per-value
 * validity flags and calls the connected device. A snapshot copy taken before each apply lets a
 * rejected or failed write bring back the earlier values. IsProODO picks between the two device
 * calls and hides the fields that mode does not use.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using Talrarel.Common.Models;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
    public class OdoMembraneConfigViewModel : NotifyPropertyChangedBase, IOdoMembraneConfigViewModel
    {
        /// <summary>
        /// Each change re-raises the five Visibility properties below, because each is computed
        /// from this flag rather than stored; bindings to them would otherwise keep showing the old
        /// state.
        /// </summary>
        public bool IsProODO
        {
            get { return _isProODO; }
            set
            {
                _isProODO = value;
                RaisePropertyChangedEvent(() => IsProODO);
                RaisePropertyChangedEvent(() => K6Visibility);
                RaisePropertyChangedEvent(() => K7Visibility);
                RaisePropertyChangedEvent(() => DateLastUpdatedVis);
                RaisePropertyChangedEvent(() => ODOGainVis);
                RaisePropertyChangedEvent(() => CapSNVis);
            }
        }

        public Visibility DateLastUpdatedVis
        {
            // All five Visibility getters follow one rule: collapsed in ProODO mode, visible
            // otherwise.
            get { return IsProODO ? Visibility.Collapsed : Visibility.Visible; }
        }

        public Visibility ODOGainVis
        {
            get { return IsProODO ? Visibility.Collapsed : Visibility.Visible; }
        }

        public Visibility CapSNVis
        {
            get { return IsProODO ? Visibility.Collapsed : Visibility.Visible; }
        }

        public Visibility K6Visibility
        {
            get { return IsProODO ? Visibility.Collapsed : Visibility.Visible; }
        }

        public Visibility K7Visibility
        {
            get { return IsProODO ? Visibility.Collapsed : Visibility.Visible; }
        }

        public Visibility ODOMembraneConfigVis
        {
            get { return _odoMembraneConfigVis; }
            set
            {
                _odoMembraneConfigVis = value;
                RaisePropertyChangedEvent(() => ODOMembraneConfigVis);
            }
        }

        public string CapSNStr
        {
            get { return _capSNStr; }
            set
            {
                _capSNStr = value;
                RaisePropertyChangedEvent(() => CapSNStr);
            }
        }

        public string KCStr
        {
            get { return _kCStr; }
            set
            {
                _kCStr = value;
                RaisePropertyChangedEvent(() => KCStr);
            }
        }

        public string K7Str
        {
            get { return _k7Str; }
            set
            {
                _k7Str = value;
                RaisePropertyChangedEvent(() => K7Str);
            }
        }

        public string K6Str
        {
            get { return _k6Str; }
            set
            {
                _k6Str = value;
                RaisePropertyChangedEvent(() => K6Str);
            }
        }

        public string K5Str
        {
            get { return _k5Str; }
            set
            {
                _k5Str = value;
                RaisePropertyChangedEvent(() => K5Str);
            }
        }

        public string K4Str
        {
            get { return _k4Str; }
            set
            {
                _k4Str = value;
                RaisePropertyChangedEvent(() => K4Str);
            }
        }

        public string K3Str
        {
            get { return _k3Str; }
            set
            {
                _k3Str = value;
                RaisePropertyChangedEvent(() => K3Str);
            }
        }

        public string K2Str
        {
            get { return _k2Str; }
            set
            {
                _k2Str = value;
                RaisePropertyChangedEvent(() => K2Str);
            }
        }

        public string K1Str
        {
            get { return _k1Str; }
            set
            {
                _k1Str = value;
                RaisePropertyChangedEvent(() => K1Str);
            }
        }

        public string ODOGainStr
        {
            get { return _odoGainStr; }
            set
            {
                _odoGainStr = value;
                RaisePropertyChangedEvent(() => ODOGainStr);
            }
        }

        public string ODOMembraneLastDateUpdatedStr
        {
            get { return _odoMembraneLastDateUpdatedStr; }
            set
            {
                _odoMembraneLastDateUpdatedStr = value;
                RaisePropertyChangedEvent(() => ODOMembraneLastDateUpdatedStr);
            }
        }


        //default ODO is ExoODO since we always want to default to the non-ProODO settings
        bool _isProODO;
        Visibility _odoMembraneConfigVis = Visibility.Collapsed;
        /// <summary>
        /// Starts as a placeholder model, so an apply before SetModel still has an object to copy
        /// and to write K values into.
        /// </summary>
        OdoMembraneConfigModel _currentOdoMembraneConfig = new OdoMembraneConfigModel(null, 0, "", "", "", "", true);

        string _odoGainStr;
        string _k1Str;
        string _kCStr;
        string _k7Str;
        string _k3Str;
        string _k2Str;
        string _k4Str;
        string _k6Str;
        string _k5Str;
        string _capSNStr;
        string _odoMembraneLastDateUpdatedStr;

        readonly IPopupManager _popupManager;
        readonly IInstrumentTranslations _translations;
        readonly IConnectionManager _connectionManager;

        //
        // PUBLIC METHODS
        //

        public OdoMembraneConfigViewModel(IPopupManager popupManager, IInstrumentTranslations translations, IConnectionManager connectionManager)
        {
            _popupManager = popupManager;
            _translations = translations;
            _connectionManager = connectionManager;
        }

        public void SetModel(OdoMembraneConfigModel odoMembraneConfig)
        {
            // The passed object itself is stored, so SetKValues during an apply writes into it
            // until a rollback replaces it with a copy.
            _currentOdoMembraneConfig = odoMembraneConfig;
            UpdateOdoUIValues();
        }

        public void TryToApplyOdoSensorCapSettings(string currentSensorSN)
        {
            // if in ProODO mode, NEED to fill in K6 and K7 values.
            if (K6Visibility != Visibility.Visible && K7Visibility != Visibility.Visible)
                FillInK6AndK7WithAllZeros();

            // The snapshot is taken after any zero fill but before SetKValues, so it holds the
            // model's values from before this apply and serves both rollback paths below.
            var prvOdoConfig = _currentOdoMembraneConfig.CreateCopy();

            // validate values.
            if (!AllKValuesAreNotNull())
            {
                // Only a null K string reaches this branch; an empty or whitespace-only one passes
                // the null check and is left to the model's validity flags.
                _popupManager.EnqueueOkMessage(_translations.ErrorApplyingODOSettings, _translations.SomeConfigurationKValuesAreEmpty + ". " + _translations.PleaseEnsureThatAllKValuesAreFilledInBeforeContinuing + ".");
                return;
            }

            // assign valid odo k values.
            _currentOdoMembraneConfig.SetKValues(K1Str.Trim(), K2Str.Trim(), K3Str.Trim(), K4Str.Trim(), K5Str.Trim(), K6Str.Trim(), K7Str.Trim(), KCStr.Trim());

            // check to see if the entered sensor config is valid.
            if (!CurrentOdoSensorCapSettingsAreValid())
            {
                // The model now holds the rejected values. A no answer leaves them there, and only
                // a yes restores the snapshot and refreshes the fields. The message names the
                // failing values through GenerateListOfInvalidODOValues.
                _popupManager.ShowYesNoMessage(_translations.ErrorApplyingODOSettings, _translations.AnErrorOccurredWhenApplyingTheODOSensorSettingsTheFollowingSettingsAreInvalid + ": " + GenerateListOfInvalidODOValues() + "." + Environment.NewLine + Environment.NewLine + _translations.WouldYouLikeToResetTheODOValuesToThePreviousValues, isYes =>
                {
                    if (!isYes) return;
                    // Restores from a further copy rather than from the snapshot object, so the
                    // snapshot never becomes the live model.
                    _currentOdoMembraneConfig = prvOdoConfig.CreateCopy();
                    UpdateOdoUIValues();
                });
            }
            else if (!ApplyODOSensorCapSettingsToSensor(currentSensorSN))
            {
                // The device call failed after the values were written into the model, so the
                // snapshot copy replaces the model and the final refresh shows the earlier values
                // again.
                _popupManager.EnqueueOkMessage(_translations.ErrorApplyingODOSettings, _translations.AnErrorOccurredWhenApplyingTheODOSensorSettingsTheOriginalODOSensorSettingsHaveBeenRestored);

                //rollback values.
                _currentOdoMembraneConfig = prvOdoConfig.CreateCopy();
            }
            else _popupManager.EnqueueOkMessage(_translations.ODOSettingsAppliedSuccessfully, _translations.TheODOSensorSettingsWereAppliedSuccessfullyPressOKToContinue);            
           

            // Runs on every path that passed the null check. The fields then show whatever the
            // model holds: the applied values upper-cased, the restored values after a failed
            // device write, or the rejected values in the invalid case.
            UpdateOdoUIValues();
        }

        bool ApplyODOSensorCapSettingsToSensor(string currentSensorSN)
        {
            // ProODO caps go through a call that takes no sensor serial number, while the other
            // mode also passes currentSensorSN. The result is the device call's success flag.
            return IsProODO
                ? _connectionManager.ConnectedDevice.ApplyProODOSensorCapSettingsToSensor(_currentOdoMembraneConfig)
                : _connectionManager.ConnectedDevice.ApplyExoODOSensorCapSettingsToSensor(_currentOdoMembraneConfig, currentSensorSN);
        }

        void FillInK6AndK7WithAllZeros()
        {
            // Builds each string one character per pass, so both end as "00000000". Every += goes
            // through the setter and raises a change notification.
            K6Str = K7Str = string.Empty;
            for (var i = 0; i < 8; i++)
            {
                K6Str += "0";
                K7Str += "0";
            }
        }

        public void ClearLastCalibrationLabels()
        {
            // Blanks only the displayed strings and leaves _currentOdoMembraneConfig untouched. A
            // later apply without new input then writes empty K strings into the model.
            ODOGainStr = ODOMembraneLastDateUpdatedStr = CapSNStr = KCStr = K7Str = K6Str = K5Str = K4Str = K3Str = K2Str = K1Str = string.Empty;
        }

        //
        // PRIVATE METHODS
        //

        bool AllKValuesAreNotNull()
        {
            // Trim throws on a null string, and the catch turns that into false. The trimmed
            // results are discarded, so empty strings count as present.
            try
            {
                K1Str.Trim();
                K2Str.Trim();
                K3Str.Trim();
                K4Str.Trim();
                K5Str.Trim();
                K6Str.Trim();
                K7Str.Trim();
                KCStr.Trim();
                return true;
            }
            catch
            {
                return false;
            }
        }

        string GenerateListOfInvalidODOValues()
        {
            // Appends a "name, " entry for each failing value in K1..K7, KC order, and the trims
            // then drop the trailing space and comma. Example: K2 and KC invalid gives "K2, KC, ",
            // then "K2, KC,", then "K2, KC". If none are invalid, the result is an empty string.
            var sb = new StringBuilder();
            if (!_currentOdoMembraneConfig.K1IsValid) sb.Append("K1, ");
            if (!_currentOdoMembraneConfig.K2IsValid) sb.Append("K2, ");
            if (!_currentOdoMembraneConfig.K3IsValid) sb.Append("K3, ");
            if (!_currentOdoMembraneConfig.K4IsValid) sb.Append("K4, ");
            if (!_currentOdoMembraneConfig.K5IsValid) sb.Append("K5, ");
            if (!_currentOdoMembraneConfig.K6IsValid) sb.Append("K6, ");
            if (!_currentOdoMembraneConfig.K7IsValid) sb.Append("K7, ");
            if (!_currentOdoMembraneConfig.KCIsValid) sb.Append("KC, ");
            return sb.ToString().Trim().Trim(new[] { ',' });
        }

        bool CurrentOdoSensorCapSettingsAreValid()
        {
            // True only when all eight flags hold. The flags are read from the model after
            // SetKValues, so the model's properties do the actual checking.
            return _currentOdoMembraneConfig.K1IsValid && _currentOdoMembraneConfig.K2IsValid && _currentOdoMembraneConfig.K3IsValid &&
                   _currentOdoMembraneConfig.K4IsValid && _currentOdoMembraneConfig.K5IsValid && _currentOdoMembraneConfig.K6IsValid &&
                   _currentOdoMembraneConfig.K7IsValid && _currentOdoMembraneConfig.KCIsValid;
        }

        void UpdateOdoUIValues()
        {
            // "F" formats fixed-point with the current culture's default number of decimals, for
            // example 1.5 as "1.50" under en-US. The date uses its default ToString format.
            ODOGainStr = _currentOdoMembraneConfig.OdoGain.ToString("F");
            ODOMembraneLastDateUpdatedStr = _currentOdoMembraneConfig.OdoMembraneLastDateUpdated.ToString();
            CapSNStr = _currentOdoMembraneConfig.MembraneSN;

            // K values are shown upper-cased whatever case the model stores, so text typed in
            // lower case comes back upper-cased after an apply.
            KCStr = _currentOdoMembraneConfig.KC.ToUpper();
            K7Str = _currentOdoMembraneConfig.K7.ToUpper();
            K6Str = _currentOdoMembraneConfig.K6.ToUpper();
            K5Str = _currentOdoMembraneConfig.K5.ToUpper();
            K4Str = _currentOdoMembraneConfig.K4.ToUpper();
            K3Str = _currentOdoMembraneConfig.K3.ToUpper();
            K2Str = _currentOdoMembraneConfig.K2.ToUpper();
            K1Str = _currentOdoMembraneConfig.K1.ToUpper();
        }
    }
}
