/*
 * Turns the calibration record selected in the GLP viewer manager into display strings and
 * Visibility values for a view. Every property is recomputed on each read from
 * Model.SelectedTreeViewItem, so the view only sees a new selection after
 * RefreshViewGlpViewModelProperties raises change notifications for all parameterless public
 * properties and then tells messenger listeners whether notes may be edited. Per-point properties
 * come in three numbered sets that read CalPointList at indexes 0, 1 and 2. They return
 * String.Empty when nothing is selected or that point doesn't exist. Navigation hooks forward to
 * the manager and the navigator service.
 */
namespace Talrarel.KorDss.Modules.Glp.ViewModels
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;

    using Microsoft.Practices.Prism.Regions;

    using Talrarel.KorDss.Common.Services;
    using Talrarel.KorDss.Common.Utilities;
    using Talrarel.KorDss.Domain.Localization;
    using Talrarel.KorDss.Modules.Glp.Services;
    using Talrarel.KorDss.Modules.Glp.Services.Interfaces;

    using Note = StickyNotesListBox.Note;

    using GalaSoft.MvvmLight.Messaging;

    using Talrarel.Localization;

    public sealed class ViewGlpViewModel : NotifyPropertyChangedBase, INavigationAware, IViewGlpViewModel
    {
        /// <summary>
        /// Created here rather than injected, and used only to turn a parameter code or temperature
        /// type into the unit name appended to values.
        /// </summary>
        private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();

        private readonly IGlpViewerManager _glpViewerManager;

        private readonly IMessenger _messenger;
        private readonly ILocalizationService _localizationService;
        private readonly IGlpNavigatorService _navigatorService;
        private readonly IGlpTranslations _translations;

        /// <summary>
        /// Null when nothing is selected or when the tree item is any type other than CalInfo. The
        /// cast is redone on every access, so every getter that checks it first sees the current
        /// selection.
        /// </summary>
        private Talrarel.KorDss.Modules.Glp.Domain.CalInfo SelectedCalInfo
        {
            get
            {
                return Model.SelectedTreeViewItem as Talrarel.KorDss.Modules.Glp.Domain.CalInfo;
            }
        }

        public Note SelectedNote => _glpViewerManager.SelectedNote;

        public System.Collections.ObjectModel.ObservableCollection<Talrarel.KorDss.Modules.Glp.Domain.SensorDescription> SensorDescriptionInfoList => _glpViewerManager.SensorDescriptionInfoList;

        #region IViewGlpViewModel Members

        public IGlpViewerManager Model => _glpViewerManager;

        #region View-Facing Properties

        /// <summary>
        /// The selected-record header uses a fixed format string. The date is formatted with "G"
        /// (short date plus long time) in the localization service's current culture, so it follows
        /// the user's culture while the surrounding words do not. With no selection, the translated
        /// prompt is shown instead.
        /// </summary>
        public String GLPHeaderText
        {
            get
            {
                if(SelectedCalInfo != null)
                {
                    return String.Format(
                        "GLP Results created on '{0}' for '{1}':",
                        SelectedCalInfo.SensorCalDate.Value.ToString("G", _localizationService.CurrentCulture),
                        SelectedCalInfo.ParentSensorDesc.SensorName);
                }
                return _translations.SelectAGelpRecordToViewResults;
            }
        }

        /// <summary>
        /// Null-conditional access yields a null image when nothing is selected.
        /// </summary>
        public ImageSource GLPSensorImageSource => SelectedCalInfo?.ParentSensorDesc.SensorImage;

        public Double NotesAreaHeight => Model.NotesAreaHeight;

        #endregion

        #region Visibility Interpreter Properties

        /// <summary>
        /// These two are complements: exactly one of the results panel and the selection prompt is
        /// visible at any time.
        /// </summary>
        public Visibility GLPResultsSelected => SelectedCalInfo != null ? Visibility.Visible : Visibility.Collapsed;

        public Visibility SelectGLPResults => SelectedCalInfo != null ? Visibility.Collapsed : Visibility.Visible;

        #endregion

        #region Calibration Point Results Info

        public String GLPResultCalPointNumberText => _translations.GlpCalibrationPoint;

        public String GLPResult1SensorValueText => GetSelectedCalInfoSensorValueText(0);

        public String GLPResult1SlopeText => GetSelectedCalInfoSlopeText(0);

        public String GLPResult1SlopePercentText => GetSelectedCalInfoSlopePercentText(0);

        public String GLPResult2SensorValueText => GetSelectedCalInfoSensorValueText(1);

        public String GLPResult2SlopeText => GetSelectedCalInfoSlopeText(1);

        public String GLPResult2SlopePercentText => GetSelectedCalInfoSlopePercentText(1);

        public String GLPResult3SensorValueText => GetSelectedCalInfoSensorValueText(2);

        public String GLPResult3SlopeText => GetSelectedCalInfoSlopeText(2);

        public String GLPResult3SlopePercentText => GetSelectedCalInfoSlopePercentText(2);

        #endregion

        #region Calibrations (Changes Based on Calibration Type)

        #region Visibility (Def depends on Calibration Type)

        /// <summary>
        /// The slope column is shown only for pH calibrations. It is collapsed both with no
        /// selection and for every other parameter code.
        /// </summary>
        public Visibility SlopeVis
        {
            get
            {
                return SelectedCalInfo == null
                           ? Visibility.Collapsed
                           : SelectedCalInfo.CalParm != Talrarel.Common.Enums.ParamCode.Ph ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Visibility depends on the user field returning exactly String.Empty when it has no note.
        /// Any other value, including null note text, makes the field visible.
        /// </summary>
        public Visibility UserField1Vis => GLPResultUserField1 != String.Empty ? Visibility.Visible : Visibility.Collapsed;

        public Visibility UserField2Vis => GLPResultUserField2 != String.Empty ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// Collapsed only when both user fields are collapsed; one filled field is enough to show
        /// the area.
        /// </summary>
        public Visibility OverallUserFieldVis => UserField2Vis == Visibility.Collapsed && UserField1Vis == Visibility.Collapsed
                                                     ? Visibility.Collapsed
                                                     : Visibility.Visible;

        /// <summary>
        /// This getter and the five that follow share one pattern. No selection always collapses
        /// the column, and otherwise CalFieldsVisibilityConverter decides from the calibration's
        /// parameter code. A new calibrated field therefore needs both a converter method and a
        /// property here.
        /// </summary>
        public Visibility GainVis
        {
            get
            {
                if(SelectedCalInfo == null)
                {
                    return Visibility.Collapsed;
                }
                if(CalFieldsVisibilityConverter.IsGainVisible(SelectedCalInfo.CalParm) == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility SensorValueVis
        {
            get
            {
                if(SelectedCalInfo == null)
                {
                    return Visibility.Collapsed;
                }
                if(CalFieldsVisibilityConverter.IsSensorValueVisible(SelectedCalInfo.CalParm) == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility MethodVis
        {
            get
            {
                if(SelectedCalInfo == null)
                {
                    return Visibility.Collapsed;
                }
                if(CalFieldsVisibilityConverter.IsMethodVisible(SelectedCalInfo.CalParm) == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility PreCalValueVis
        {
            get
            {
                if(SelectedCalInfo == null)
                {
                    return Visibility.Collapsed;
                }
                if(CalFieldsVisibilityConverter.IsPreCalValueVisible(SelectedCalInfo.CalParm) == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility CalOffsetVis
        {
            get
            {
                if(SelectedCalInfo == null)
                {
                    return Visibility.Collapsed;
                }
                if(CalFieldsVisibilityConverter.IsCalOffsetVisible(SelectedCalInfo.CalParm) == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility RawValueVis
        {
            get
            {
                if(SelectedCalInfo == null)
                {
                    return Visibility.Collapsed;
                }
                if(CalFieldsVisibilityConverter.IsRawValueVisibile(SelectedCalInfo.CalParm) == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility CellConstantVis
        {
            get
            {
                if(SelectedCalInfo == null)
                {
                    return Visibility.Collapsed;
                }
                if(CalFieldsVisibilityConverter.IsCellConstantVisible(SelectedCalInfo.CalParm) == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        #endregion

        #region Post Cal Values

        /// <summary>
        /// GetPostCalValueText formats "{0} {1}", so whenever the point exists the result holds at
        /// least a space and is never empty. Each row is therefore visible exactly when a CalInfo
        /// is selected and has a point at that index. For example, a two-point calibration shows
        /// rows 1 and 2 and hides row 3.
        /// </summary>
        public Visibility Calibration1ResultVis => GLPResult1PostCalValueText != String.Empty ? Visibility.Visible : Visibility.Collapsed;

        public Visibility Calibration2ResultVis => GLPResult2PostCalValueText != String.Empty ? Visibility.Visible : Visibility.Collapsed;

        public Visibility Calibration3ResultVis => GLPResult3PostCalValueText != String.Empty ? Visibility.Visible : Visibility.Collapsed;

        public String GLPResult1PostCalValueText => GetPostCalValueText(0);

        public String GLPResult2PostCalValueText => GetPostCalValueText(1);

        public String GLPResult3PostCalValueText => GetPostCalValueText(2);

        #endregion

        public String GLPResult1TemperatureText => GetTemperatureText(0);

        public String GLPResult2TemperatureText => GetTemperatureText(1);

        public String GLPResult3TemperatureText => GetTemperatureText(2);

        public String GLPResult1GainText => GetGainText(0);

        public String GLPResult2GainText => GetGainText(1);

        public String GLPResult3GainText => GetGainText(2);

        public String GLPResult1PreCalValueText => GetPreCalValueText(0);

        public String GLPResult2PreCalValueText => GetPreCalValueText(1);

        public String GLPResult3PreCalValueText => GetPreCalValueText(2);

        public String GLPResult1CalOffsetText => GetCalOffsetText(0);

        public String GLPResult2CalOffsetText => GetCalOffsetText(1);

        public String GLPResult3CalOffsetText => GetCalOffsetText(2);

        public String GLPResult1CellConstantText => GetCellConstantText(0);

        public String GLPResult2CellConstantText => GetCellConstantText(1);

        public String GLPResult3CellConstantText => GetCellConstantText(2);

        public String GLPResult1RawValueText => GetRawValueText(0);

        public String GLPResult2RawValueText => GetRawValueText(1);

        public String GLPResult3RawValueText => GetRawValueText(2);

        public String GLPResult1MethodText => GetMethodText(0);

        public String GLPResult2MethodText => GetMethodText(1);

        public String GLPResult3MethodText => GetMethodText(2);

        #endregion

        /// <summary>
        /// Both user fields are read only from the notes of the first calibration point's
        /// CalInfoEntity. Field 1 is note index 0. The conditions short-circuit in order, so an
        /// empty point list, a null entity or an empty notes list returns String.Empty before any
        /// element is accessed.
        /// </summary>
        public String GLPResultUserField1
        {
            get
            {
                if(SelectedCalInfo != null
                   && SelectedCalInfo.CalPointList.Any()
                   && SelectedCalInfo.CalPointList.First().CalInfoEntity != null
                   && SelectedCalInfo.CalPointList.First().CalInfoEntity.NotesList.Any())
                {
                    return SelectedCalInfo.CalPointList.First().CalInfoEntity.NotesList[0].Note;
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Requires at least two notes. With a single note, field 1 shows it and field 2 stays
        /// empty and collapsed.
        /// </summary>
        public String GLPResultUserField2
        {
            get
            {
                if(SelectedCalInfo != null
                   && SelectedCalInfo.CalPointList.Any()
                   && SelectedCalInfo.CalPointList.First().CalInfoEntity != null
                   && SelectedCalInfo.CalPointList.First().CalInfoEntity.NotesList.Count > 1)
                {
                    return SelectedCalInfo.CalPointList.First().CalInfoEntity.NotesList[1].Note;
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Uses the status value's ToString text as it is, with no translation, and an empty string
        /// with no selection.
        /// </summary>
        public String GLPResultCalibrationStatus => SelectedCalInfo == null ? String.Empty : SelectedCalInfo.CalStatus.ToString();

        /// <summary>
        /// Only the first result row has a visibility property of its own. The later rows show or
        /// hide through the post-cal result visibilities.
        /// </summary>
        public Visibility GLPResult1Visible => SelectedCalInfo != null
                                                   && SelectedCalInfo.CalPointList.Any()
                                                   ? Visibility.Visible
                                                   : Visibility.Collapsed;

        #endregion

        /// <summary>
        /// The constructor only stores the injected services and makes no calls on them. The
        /// properties read the manager's current selection when the view first binds.
        /// </summary>
        public ViewGlpViewModel(
            IGlpViewerManager glpViewerManager,
            IMessenger messenger,
            IGlpNavigatorService navigatorService,
            ILocalizationService localizationService,
            IGlpTranslations translations)
        {
            _translations = translations;
            _glpViewerManager = glpViewerManager;
            _messenger = messenger;
            _localizationService = localizationService;
            _navigatorService = navigatorService;
        }

        #region INavigationAware Members

        /// <summary>
        /// Returning true for every context makes Prism reuse this existing instance for each
        /// navigation to the view, so its state carries over between visits.
        /// </summary>
        public Boolean IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>
        /// Leaving the view first drops the selected note through the manager, then closes any
        /// overlay opened by the navigator service.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            ClearSelectedNote();
            _navigatorService.CloseOverlay();
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _glpViewerManager.OnNavigated();
        }

        #endregion

        #region Methods

        public void SaveAllAvailableNotes()
        {
            _glpViewerManager.SaveAllAvailableNotes();
        }

        public void ClearSelectedNote()
        {
            _glpViewerManager.ClearSelectedNote();
        }

        #region Helpers

        /// <summary>
        /// Reflection raises PropertyChanged for every public property whose getter takes no
        /// parameters, which excludes indexers. Names containing "SelectedTreeViewItem" are
        /// skipped. Because every display property is computed, this single call is how a new
        /// selection reaches the view. The message that follows uses the same CalInfo test as
        /// SelectedCalInfo, so notes can be edited only while a calibration record is selected.
        /// </summary>
        public void RefreshViewGlpViewModelProperties()
        {
            var properties =
                GetType().GetProperties().Where(p => !p.GetGetMethod().GetParameters().Any()).ToList();
            foreach(var propInfo in properties)
            {
                if(propInfo.Name.Contains("SelectedTreeViewItem"))
                {
                    continue;
                }
                RaisePropertyChangedEvent(propInfo.Name);
            }

            if(Model.SelectedTreeViewItem is Talrarel.KorDss.Modules.Glp.Domain.CalInfo)
            {
                _messenger.Send(new CanModifyGlpNotesMessage(true));
            }
            else
            {
                _messenger.Send(new CanModifyGlpNotesMessage(false));
            }
        }

        /// <summary>
        /// Index guard shared by all the per-point helpers. If Count is less than or equal to
        /// index, the result is empty. For example, with two points index 2 gives 2 &lt;= 2, so the
        /// third row is blank instead of throwing.
        /// </summary>
        private String GetSelectedCalInfoSensorValueText(Int32 index)
        {
            if(SelectedCalInfo == null)
            {
                return String.Empty;
            }
            if(SelectedCalInfo.CalPointList.Count <= index)
            {
                return String.Empty;
            }
            return SelectedCalInfo.CalPointList[index].SensorValueStr;
        }

        private String GetSelectedCalInfoSlopeText(Int32 index)
        {
            if(SelectedCalInfo == null)
            {
                return String.Empty;
            }
            if(SelectedCalInfo.CalPointList.Count <= index)
            {
                return String.Empty;
            }
            // Value and unit are joined with a single space by string concatenation. A null part
            // becomes empty text rather than causing an error.
            return SelectedCalInfo.CalPointList[index].Slope + " " + SelectedCalInfo.CalPointList[index].SlopeUnit;
        }

        private String GetSelectedCalInfoSlopePercentText(Int32 index)
        {
            if(SelectedCalInfo == null)
            {
                return String.Empty;
            }
            if(SelectedCalInfo.CalPointList.Count <= index)
            {
                return String.Empty;
            }
            return SelectedCalInfo.CalPointList[index].SlopePercent + " " + SelectedCalInfo.CalPointList[index].SlopePercentUnit;
        }

        /// <summary>
        /// Despite its name, calValueCount is a zero-based point index. The Count &gt;
        /// calValueCount test is the same guard as Count &lt;= index in the helpers above. The unit
        /// comes from the calibration's parameter code, so all rows share one unit.
        /// </summary>
        private String GetPostCalValueText(Int32 calValueCount)
        {
            if(SelectedCalInfo != null && SelectedCalInfo.CalPointList.Count > calValueCount)
            {
                return String.Format(
                    "{0} {1}",
                    SelectedCalInfo.CalPointList[calValueCount].PostCalValue,
                    _paramCodeStringService.GetUnitName(SelectedCalInfo.CalParm));
            }
            return String.Empty;
        }

        /// <summary>
        /// The temperature unit is always taken from point 0's TempType, whatever the index. Every
        /// row therefore shows the first point's unit next to its own temperature.
        /// </summary>
        private String GetTemperatureText(Int32 calValueCount)
        {
            if(SelectedCalInfo != null && SelectedCalInfo.CalPointList.Count > calValueCount)
            {
                return String.Format(
                    "{0} {1}",
                    SelectedCalInfo.CalPointList[calValueCount].Temperature,
                    _paramCodeStringService.GetUnitName(SelectedCalInfo.CalPointList[0].TempType));
            }
            return String.Empty;
        }

        private String GetGainText(Int32 calValueCount)
        {
            if(SelectedCalInfo != null && SelectedCalInfo.CalPointList.Count > calValueCount)
            {
                return SelectedCalInfo.CalPointList[calValueCount].Gain;
            }
            return String.Empty;
        }

        private String GetPreCalValueText(Int32 calValueCount)
        {
            if(SelectedCalInfo != null && SelectedCalInfo.CalPointList.Count > calValueCount)
            {
                return SelectedCalInfo.CalPointList[calValueCount].PreCalValue;
            }
            return String.Empty;
        }

        private String GetCalOffsetText(Int32 calValueCount)
        {
            if(SelectedCalInfo != null && SelectedCalInfo.CalPointList.Count > calValueCount)
            {
                return SelectedCalInfo.CalPointList[calValueCount].CalOffset;
            }
            return String.Empty;
        }

        private String GetCellConstantText(Int32 calValueCount)
        {
            if(SelectedCalInfo != null && SelectedCalInfo.CalPointList.Count > calValueCount)
            {
                return SelectedCalInfo.CalPointList[calValueCount].CellConst;
            }
            return String.Empty;
        }

        private String GetRawValueText(Int32 calValueCount)
        {
            if(SelectedCalInfo != null && SelectedCalInfo.CalPointList.Count > calValueCount)
            {
                // RawValue is the only per-point value converted with ToString. The neighbouring
                // helpers return stored strings as they are.
                return SelectedCalInfo.CalPointList[calValueCount].RawValue.ToString();
            }
            return String.Empty;
        }

        private String GetMethodText(Int32 calValueCount)
        {
            if(SelectedCalInfo != null && SelectedCalInfo.CalPointList.Count > calValueCount)
            {
                return SelectedCalInfo.CalPointList[calValueCount].Method;
            }
            return String.Empty;
        }

        #endregion

        #endregion
    }
}
