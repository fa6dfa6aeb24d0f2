/*
 * Presents a handheld device configuration as bindable properties. Most properties read and write
 * the held HandheldConfig directly, then raise change notifications for their own name and for any
 * name derived from it. Site selection lives in a separate SiteConfigControlViewModel and is
 * copied into the model only inside GetModel, so callers must use GetModel to see site changes.
 * User-defined field names come from a shared repository: the model keeps the included names, and
 * the available names are all repository names minus the included ones. Each of the two interval
 * properties has a DateTime twin for time-picker binding.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Input;
using System.Windows.Interop;
using Xceed.Wpf.Toolkit;
using Xceed.Wpf.Toolkit.Primitives;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models.Config.Handheld;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.Wpf.Utilities;
using Talrarel.KorDss.Domain.Interfaces;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    public class HandheldConfigPage2ViewModel : NotifyPropertyChangedBase, IHandheldConfigPage2ViewModel
    {
        private readonly IConfigurationRepository _configurationRepository;
        private readonly IUserFieldRepository _userFieldRepository;
        private readonly IPopupManager _popupManager;
        private readonly IInstrumentConfigTranslations _translations;

        /// <summary>
        /// SetModel replaces this wholesale, and every bound property reads through it, so no
        /// property keeps its own copy of model values.
        /// </summary>
        private HandheldConfig Model { get; set; }

        public HandheldConfigPage2ViewModel(HandheldConfig model, SiteConfigControlModel siteConfigControlModel, IConfigurationRepository configurationRepository, IUserFieldRepository userFieldRepository, IPopupManager popupManager, IInstrumentConfigTranslations translations)
        {
            Model = model;
            _translations = translations;
            _configurationRepository = configurationRepository;
            _userFieldRepository = userFieldRepository;
            _popupManager = popupManager;
            // This must run before SetModel can be used, because SetModel pushes site names into
            // SiteConfigControl's model.
            InitSiteConfigControl(siteConfigControlModel);
        }

        public void InitSiteConfigControl(SiteConfigControlModel model)
        {
            // Each call creates a new SiteConfigControlViewModel instance rather than updating the
            // existing one.
            SiteConfigControl = new SiteConfigControlViewModel();
            SiteConfigControl.SetModel(model);
        }

        public SiteConfigControlViewModel SiteConfigControl { get; private set; }

        public void SetModel(HandheldConfig config)
        {
            // After the swap, the site control is told which individual sites and site groups are
            // included by name. Change events are then raised for every bound property so the view
            // re-reads everything from the new config.
            Model = config;

            var list = new List<string> { "" };
            list.AddRange(Model.UserDefinedFields.IncludedFields);

            var individualNames = Model.IndividualSites.Select(x => x.Name);
            SiteConfigControl.GetModel().SetIncludedIndividualSiteNames(individualNames);

            var groupNames = Model.SiteGroups.Select(x => x.Name);
            SiteConfigControl.GetModel().SetIncludedSiteGroupNames(groupNames);

            RaisePropertyChangedEvent(() => LoggingInterval);
            RaisePropertyChangedEvent(() => LoggingIntervalDateTime);

            RaisePropertyChangedEvent(() => SelectedLoggingType);

            RaisePropertyChangedEvent(() => IsAutoShutoffEnabled);
            RaisePropertyChangedEvent(() => AutoShutoffInterval);
            RaisePropertyChangedEvent(() => AutoShutoffIntervalDateTime);

            RaisePropertyChangedEvent(() => AvailableUserDefinedFields);
            RaisePropertyChangedEvent(() => IncludedUserDefinedFields);
            RaisePropertyChangedEvent(() => CanMoveUserRight);

            RaisePropertyChangedEvent(() => LcdBrightness);
            RaisePropertyChangedEvent(() => BacklightMode);
            RaisePropertyChangedEvent(() => GpsMode);

            RaisePropertyChangedEvent(() => UserSalinity);
        }

        public HandheldConfig GetModel()
        {
            // Site selections reach the model only here. Between calls, the model's
            // IndividualSites and SiteGroups hold whatever the last SetModel or GetModel left in
            // them.
            Model.IndividualSites = SiteConfigControl.GetIncludedIndividualSites().ToList();
            Model.SiteGroups = SiteConfigControl.GetIncludedSiteGroups().ToList();
            return Model;
        }

        public DateTime LoggingIntervalDateTime
        {
            // Only the Minutes and Seconds components are placed on today's date, so 5 min 30 s
            // shows as today at 00:05:30. An interval of 1 h 2 min 3 s shows as 00:02:03.
            get { return DateTime.Today.AddMinutes(LoggingInterval.Minutes).AddSeconds(LoggingInterval.Seconds); }
            set
            {
                // Comparing against the current value stops a binding's write-back from raising
                // notifications again when nothing changed.
                if (value == LoggingIntervalDateTime)
                {
                    return;
                }
                // The date and the hour are discarded, so picking 00:07:15 stores an interval of 7
                // min 15 s.
                LoggingInterval = new TimeSpan(0, value.Minute, value.Second);
                RaisePropertyChangedEvent(() => LoggingInterval);
                RaisePropertyChangedEvent(() => LoggingIntervalDateTime);
            }
        }

        public TimeSpan LoggingInterval
        {
            get { return Model.LoggingInterval; }
            set
            {
                if (value == LoggingInterval)
                {
                    return;
                }
                Model.LoggingInterval = value;
                RaisePropertyChangedEvent(() => LoggingInterval);
                RaisePropertyChangedEvent(() => LoggingIntervalDateTime);
            }
        }

        public LoggingType SelectedLoggingType
        {
            get { return Model.LoggingType; }
            set
            {
                if (value == Model.LoggingType)
                {
                    return;
                }
                Model.LoggingType = value;
                RaisePropertyChangedEvent(() => SelectedLoggingType);
            }
        }

        /// <summary>
        /// Each get builds a new command object. The left move has no precondition, and the right
        /// move is enabled only while CanMoveUserRight holds.
        /// </summary>
        public ICommand MoveUserDefinedFieldLeftCmd
        {
            get { return new BasicCommands<int>(MoveUserDefinedFieldLeft, () => true); }
        }

        public ICommand MoveUserDefinedFieldRightCmd
        {
            get { return new BasicCommands<int>(MoveUserDefinedFieldRight, () => CanMoveUserRight); }
        }

        public IList<string> AllUserDefinedFields
        {
            // Lists the repository names in the reverse of the order GetAll returns them, as a new
            // list on each call.
            get { return _userFieldRepository.GetAll().Reverse().ToList(); }
        }

        public IList<string> AvailableUserDefinedFields
        {
            // Takes the set difference by string value, keeping the order of AllUserDefinedFields
            // and collapsing duplicate names. For example, all [C, B, A] with included [B] gives
            // [C, A].
            get { return AllUserDefinedFields.ToList().Except(IncludedUserDefinedFields).ToList(); }
        }

        private string _leftListBoxSeletedItem;
        public string LeftListBoxSelectedItem
        {
            get { return _leftListBoxSeletedItem; }
            set
            {
                _leftListBoxSeletedItem = value;
                RaisePropertyChangedEvent(() => LeftListBoxSelectedItem);
            }
        }

        public IList<string> IncludedUserDefinedFields
        {
            // Returns a copy, so the move commands' indexes refer to a snapshot. Changes must go
            // through Model.UserDefinedFields.IncludedFields.
            get { return Model.UserDefinedFields.IncludedFields.ToList(); }
        }

        public ICommand AddUserDefinedFieldCmd
        {
            get { return new BasicCommands<string>(AddUserDefinedFieldExecute, () => true); }
        }

        private void AddUserDefinedFieldExecute(string fieldName)
        {
            // The popup callback rejects any name the repository already holds and shows a
            // message. Otherwise it saves the name, selects it in the left list and refreshes the
            // available list. The new name is not added to the included fields.
            _popupManager.ShowTextEnterPopup(_translations.EnterNewUserDefinedField, text => {
                if (this._userFieldRepository.GetAll().Contains(text))
                {
                    _popupManager.EnqueueOkMessage(_translations.CantAddField, _translations.FieldAlreadyExists);
                    return;
                }
                _userFieldRepository.Save(text);
                LeftListBoxSelectedItem = text;
                RaisePropertyChangedEvent(() => AvailableUserDefinedFields);
            });
        }

        public ICommand RemoveUserDefinedFieldCmd
        {
            get { return new BasicCommands<int>(RemoveUserDefinedField, () => true); }
        }

        private void RemoveUserDefinedField(int userFieldIndex)
        {
            // The index points into AvailableUserDefinedFields, the left list. Negative or
            // too-large values do nothing.
            if (userFieldIndex < 0 || userFieldIndex >= AvailableUserDefinedFields.Count)
            {
                return;
            }
            string selectedUserField = AvailableUserDefinedFields[userFieldIndex];
            var configurations = _configurationRepository.GetConfigurationNamesWithIncludedUserField(selectedUserField).ToList();
            // This configuration's own use of the field does not block deletion, because the
            // confirm step below removes it from this model.
            if(configurations.Contains(Model.Name))
            {
                configurations.Remove(Model.Name);
            }
            // If any other configuration uses the field, deletion is blocked and their names are
            // listed one per line. Aggregate runs only on a non-empty list here.
            if (configurations.Any())
            {
                _popupManager.EnqueueOkMessage(_translations.Error, _translations.CanotDeleteUserDefinedFieldBecauseItIsUsedByTheFollowingConfigurations + " " + Environment.NewLine + configurations.Aggregate((i, j) => i + Environment.NewLine + j));
                return;
            }
            _popupManager.ShowYesNoMessage(_translations.AreYouSure, _translations.AreYouSureYouWouldLikeToDeleteTheSelectedUserDefinedField +" '" + selectedUserField + "'", isYes => {
                if (!isYes)
                {
                    return;
                }
                // After a yes, the name is removed from this model's included list when present,
                // then deleted from the repository, and both lists are refreshed.
                if (Model.UserDefinedFields.IncludedFields.Contains(selectedUserField))
                {
                    Model.UserDefinedFields.IncludedFields.Remove(selectedUserField);
                }
                _userFieldRepository.Delete(selectedUserField);
                RaisePropertyChangedEvent(() => AvailableUserDefinedFields);
                RaisePropertyChangedEvent(() => IncludedUserDefinedFields);
            });
        }

        private void MoveUserDefinedFieldLeft(int userIndex)
        {
            // The index points into the included (right) list. Out-of-range values are ignored.
            if (userIndex < 0 || userIndex >= IncludedUserDefinedFields.Count)
            {
                return;
            }
            // Removes only the first stored entry equal to the string at that index in the
            // snapshot.
            Model.UserDefinedFields.IncludedFields.Remove(Model.UserDefinedFields.IncludedFields.First(x => x.Equals(IncludedUserDefinedFields[userIndex])));
            SetAvailableCustomFields(Model.UserDefinedFields.IncludedFields);
            RaisePropertyChangedEvent(() => AvailableUserDefinedFields);
            RaisePropertyChangedEvent(() => IncludedUserDefinedFields);
            RaisePropertyChangedEvent(() => CanMoveUserRight);
        }

        public bool CanMoveUserRight
        {
            // Caps the included list at 100 names. With 99 included, one more can be added; with
            // 100, the right-move command is disabled.
            get { return Model.UserDefinedFields.IncludedFields.Count() < 100; }
        }

        private void MoveUserDefinedFieldRight(int userIndex)
        {
            // The index points into the available (left) list.
            if (userIndex < 0 || userIndex >= AvailableUserDefinedFields.Count)
            {
                return;
            }
            // Guards against adding a name that is already included.
            if (IncludedUserDefinedFields.Contains(AvailableUserDefinedFields[userIndex]))
            {
                return;
            }
            // Appends the matching name from the full list, so the included order is the order in
            // which fields were moved right.
            Model.UserDefinedFields.IncludedFields.Add(AllUserDefinedFields.First(x => x.Equals(AvailableUserDefinedFields[userIndex])));
            SetAvailableCustomFields(Model.UserDefinedFields.IncludedFields);
            RaisePropertyChangedEvent(() => AvailableUserDefinedFields);
            RaisePropertyChangedEvent(() => IncludedUserDefinedFields);
            RaisePropertyChangedEvent(() => CanMoveUserRight);
        }

        private void SetAvailableCustomFields(IEnumerable<string> includedFields)
        {
            var list = new List<string> { "" };
            list.AddRange(includedFields);
        }

        public bool IsAutoShutoffEnabled
        {
            get { return Model.IsAutoShutoffEnabled; }
            set
            {
                if (value == Model.IsAutoShutoffEnabled)
                {
                    return;
                }
                Model.IsAutoShutoffEnabled = value;
                RaisePropertyChangedEvent(() => IsAutoShutoffEnabled);
            }
        }

        /// <summary>
        /// Spaghetti hack to get around the fact that the timespan controls don't seem to 
        /// be able to support interval support a timespan binding, doing so causes an error
        /// every time the user uses up/down arrow keys to change the time of day.
        /// 
        /// Instead, bind to this function converting to/from a datetime which has the time
        /// interval capability inherently.
        /// </summary>
        public DateTime AutoShutoffIntervalDateTime
        {
            // Only Hours and Minutes are used, so 2 h 15 min becomes today at 02:15, and any
            // seconds are dropped.
            get { return DateTime.Today.AddHours(AutoShutoffInterval.Hours).AddMinutes(AutoShutoffInterval.Minutes); }
            set
            {
                if (value == AutoShutoffIntervalDateTime)
                {
                    return;
                }
                // The date and the seconds are discarded on the way back into the interval.
                AutoShutoffInterval = new TimeSpan(value.Hour, value.Minute, 0);
                RaisePropertyChangedEvent(() => AutoShutoffInterval);
                RaisePropertyChangedEvent(() => AutoShutoffIntervalDateTime);
            }
        }

        public TimeSpan AutoShutoffInterval
        {
            get { return Model.AutoShutoffInterval; }
            set
            {
                if (value == Model.AutoShutoffInterval)
                {
                    return;
                }
                Model.AutoShutoffInterval = value;
                RaisePropertyChangedEvent(() => AutoShutoffInterval);
                RaisePropertyChangedEvent(() => AutoShutoffIntervalDateTime);
            }
        }

        public int LcdBrightness
        {
            // Brightness is stored in the Value of an object held by the model. Writes change that
            // existing object rather than replacing it.
            get { return Model.LcdBrightness.Value; }
            set
            {
                if (Model.LcdBrightness.Value == value) { return; }
                Model.LcdBrightness.Value = value;
                RaisePropertyChangedEvent(() => LcdBrightness);
            }
        }

        public BacklightMode BacklightMode
        {
            get { return Model.BacklightMode; }
            set
            {
                if (Model.BacklightMode == value) { return; }
                Model.BacklightMode = value;
                RaisePropertyChangedEvent(() => BacklightMode);
            }
        }

        public GpsMode GpsMode
        {
            get { return Model.GpsMode; }
            set
            {
                if (Model.GpsMode == value) { return; }
                Model.GpsMode = value;
                RaisePropertyChangedEvent(() => GpsMode);
            }
        }

        public float UserSalinity
        {
            get { return Model.UserSalinity; }
            set
            {
                if (Model.UserSalinity == value) { return; }
                Model.UserSalinity = value;
                RaisePropertyChangedEvent(() => UserSalinity);
            }
        }
    }
}
