/*
 * Shows a CTConfigModel as bindable text and check-box properties and applies edits to the
 * connected device. SetModel stores a model and fills the properties through UpdateCtUIValues.
 * ApplyCurrentCTConfigSettings parses the edited texts back into the model and sends it with a
 * sensor serial number through the connection manager. It restores the earlier model when the send
 * fails and reports each outcome in a popup. ClearLastCalibrationLabels blanks the fields without
 * touching the model.
 */
using System.Windows;
using Talrarel.Common.Models;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
    public class CTConfigViewModel : NotifyPropertyChangedBase, ICTConfigViewModel
    {
        private readonly IInstrumentTranslations _translations;
        private readonly IConnectionManager _connectionManager;
        private readonly IPopupManager _popupManager;

        /// <summary>
        /// Holds zero values with a 20-degree reference until SetModel replaces it; the displayed
        /// texts are always refreshed from this model.
        /// </summary>
        private CTConfigModel _currentCTConfig;
        /// <summary>
        /// Starts collapsed; no code shown here reads it or changes it.
        /// </summary>
        private Visibility _ctConfigVis = Visibility.Collapsed;
        private string _ctCellConstantStr;
        private bool _isCT20DegRefTempChecked;
        private bool _isCT25DegRefTempChecked;
        private string _ctSpCondStr;
        private string _cttdsConvStr;

        public Visibility CTConfigVis
        {
            get { return _ctConfigVis; }
            set
            {
                _ctConfigVis = value;
                RaisePropertyChangedEvent(() => CTConfigVis);
            }
        }

        public string CTCellConstantStr
        {
            get { return _ctCellConstantStr; }
            set
            {
                _ctCellConstantStr = value;
                RaisePropertyChangedEvent(() => CTCellConstantStr);
            }
        }

        /// <summary>
        /// UpdateCtUIValues makes exactly one of the two reference flags true, while
        /// ClearLastCalibrationLabels sets both to false.
        /// </summary>
        public bool IsCT20DegRefTempChecked
        {
            get { return _isCT20DegRefTempChecked; }
            set
            {
                _isCT20DegRefTempChecked = value;
                RaisePropertyChangedEvent(() => IsCT20DegRefTempChecked);
            }
        }

        public bool IsCT25DegRefTempChecked
        {
            get { return _isCT25DegRefTempChecked; }
            set
            {
                _isCT25DegRefTempChecked = value;
                RaisePropertyChangedEvent(() => IsCT25DegRefTempChecked);
            }
        }

        public string CTSpCondStr
        {
            get { return _ctSpCondStr; }
            set
            {
                _ctSpCondStr = value;
                RaisePropertyChangedEvent(() => CTSpCondStr);
            }
        }

        public string CTtdsConvStr
        {
            get { return _cttdsConvStr; }
            set
            {
                _cttdsConvStr = value;
                RaisePropertyChangedEvent(() => CTtdsConvStr);
            }
        }

        public CTConfigViewModel(IPopupManager popupManager, IInstrumentTranslations translations, IConnectionManager connectionManager)
        {
            _currentCTConfig = new CTConfigModel(0.0f, CTReferenceTemp.Val20Degree, 0.0f, 0.0f);
            _popupManager = popupManager;
            _translations = translations;
            _connectionManager = connectionManager;
        }

        public void SetModel(CTConfigModel ctConfigModel)
        {
            _currentCTConfig = ctConfigModel;
            UpdateCtUIValues();
        }

        public void ApplyCurrentCTConfigSettings(string currentSensorSN)
        {
            // A snapshot is taken before any field is changed, so a failed send can roll back the
            // three values written below.
            CTConfigModel prevConfig = _currentCTConfig.CreateCopy();

            // float.TryParse uses the current culture and fails on empty text. After
            // ClearLastCalibrationLabels, applying without new values reports an error before
            // anything is sent.
            float spCond, tdsConv;
            if (!float.TryParse(CTSpCondStr.Trim(), out spCond) || !float.TryParse(CTtdsConvStr.Trim(), out tdsConv))
            {
                _popupManager.EnqueueOkMessage(_translations.ErrorApplyingCTSettings, _translations.AnErrorOccurredWhenApplyingTheCTSensorSettingsTheOriginalCTSensorSettingsHaveBeenRestoredPleaseCorrectTheErrorAndTryAgain);
                // The model is still unchanged at this point, so this puts the last good values
                // back into the edited fields.
                UpdateCtUIValues();
                return;
            }
            _currentCTConfig.SpCond = spCond;
            // Any state other than the 20-degree box being checked selects 25 degrees, including
            // both boxes unchecked.
            _currentCTConfig.SpCondReferenceTemp = IsCT20DegRefTempChecked ? CTReferenceTemp.Val20Degree : CTReferenceTemp.Val25Degree;
            _currentCTConfig.TdsConv = tdsConv;

            //Do not worry about CellConstant since the user cannot change it in lieu of doing an actual CT calibration.
            if (!_connectionManager.ConnectedDevice.ApplyCTSettingsToSensor(_currentCTConfig, currentSensorSN))
            {
                _popupManager.EnqueueOkMessage(_translations.ErrorApplyingCTSettings, _translations.AnErrorOccurredWhenApplyingTheCTSensorSettingsTheOriginalCTSensorSettingsHaveBeenRestoredPleaseCorrectTheErrorAndTryAgain);
                // The model was already changed above, so it is replaced with a copy of the
                // snapshot before the fields are refreshed.
                _currentCTConfig = prevConfig.CreateCopy();
            }
            else
            {
                _popupManager.EnqueueOkMessage(_translations.CTSettingsAppliedSuccessfully, _translations.TheCTSensorSettingsWereAppliedSuccessfullyPressOKToContinue);
            }

            // Runs after either outcome, so even on success the typed text is reformatted; for
            // example "1.5" becomes "1.50".
            UpdateCtUIValues();
        }

        public void ClearLastCalibrationLabels()
        {
            CTCellConstantStr = CTSpCondStr = CTtdsConvStr = string.Empty;
            IsCT20DegRefTempChecked = IsCT25DegRefTempChecked = false;
        }

        /// <summary>
        /// "F" gives two decimals in the current culture, so 0.5f is shown as "0.50". CellConstant
        /// is displayed here but never parsed back.
        /// </summary>
        private void UpdateCtUIValues()
        {
            CTCellConstantStr = _currentCTConfig.CellConstant.ToString("F");
            CTSpCondStr = _currentCTConfig.SpCond.ToString("F");
            CTtdsConvStr = _currentCTConfig.TdsConv.ToString("F");
            IsCT20DegRefTempChecked = _currentCTConfig.SpCondReferenceTemp == CTReferenceTemp.Val20Degree;
            IsCT25DegRefTempChecked = !IsCT20DegRefTempChecked;
        }
    }
}
