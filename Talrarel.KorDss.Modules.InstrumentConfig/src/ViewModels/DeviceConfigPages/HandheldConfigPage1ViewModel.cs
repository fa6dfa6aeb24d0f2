/*
 * Binds the first page of a handheld's configuration editor to a HandheldConfig: each public
 * property reads or writes one field of Model and raises a change notification so the bound view
 * refreshes. Users are split into two lists, the names on the handheld (Model.Users) and the
 * repository's remaining users, and index-based commands move names between them, add users
 * through a text popup, and delete users after checking other configurations and asking for
 * confirmation. SetModel swaps in another config and re-raises every bound property, so it must be
 * the way Model is replaced. The language picker maps list positions to HandheldLanguage values
 * through a dictionary rebuilt on each read.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using Common.Utilities;
    using Domain.Enums;
    using Domain.Interfaces.Repositories;
    using Domain.Localization;
    using Domain.Models.Config;
    using Domain.Models.Config.Handheld;
    using Common.Interfaces;
    using Talrarel.Wpf.Utilities;

    public class HandheldConfigPage1ViewModel : NotifyPropertyChangedBase
    {
        private readonly IConfigurationRepository _configurationRepository;
        private readonly IUserRepository _userRepository;
        private readonly IInstrumentConfigTranslations _translations;
        private readonly IPopupManager _popupManager;

        /// <summary>
        /// Every property reads and writes this object in place, so edits made on the page land
        /// directly in the HandheldConfig passed in.
        /// </summary>
        public HandheldConfig Model { get; private set; }

        public HandheldConfigPage1ViewModel(HandheldConfig model,
                                            IUserRepository userRepository,
                                            IConfigurationRepository configurationRepository,
                                            IInstrumentConfigTranslations translations, 
                                            IPopupManager popupManager)
        {
            _userRepository = userRepository;
            _configurationRepository = configurationRepository;
            _translations = translations;
            _popupManager = popupManager;
            // Built from the constructor's model; SetModel later retargets this same child view
            // model instead of replacing it, so view bindings to it stay attached.
            BarometerRecalIntervalViewModel = new RecalPromptIntervalConfigControlViewModel(model.BarometerRecalInterval);
            Model = model;
        }

        /// <summary>
        /// Replacing Model alone would leave the view showing the old config. Each bound property
        /// is raised here so the view re-reads it from the new model, and the barometer child view
        /// model is pointed at the new interval.
        /// </summary>
        public void SetModel(HandheldConfig model)
        {
            Model = model;
            BarometerRecalIntervalViewModel.SetModel(model.BarometerRecalInterval);
            RaisePropertyChangedEvent(()=>CurrentAveragingMode);
            RaisePropertyChangedEvent(() => HandheldName);
            RaisePropertyChangedEvent(() => CurrentSamplingMode);
            RaisePropertyChangedEvent(() => AllUsers);
            RaisePropertyChangedEvent(() => AvailableUserNames);
            RaisePropertyChangedEvent(() => SelectedUserNames);
            RaisePropertyChangedEvent(() => IsLanguageSyncEnabled);
            RaisePropertyChangedEvent(() => IsLanguageOverrideEnabled);
            RaisePropertyChangedEvent(() => LanguageOptionsSelectedIndex);
            RaisePropertyChangedEvent(() => SelectedRadixType);
            RaisePropertyChangedEvent(() => SelectedClockType);
            RaisePropertyChangedEvent(() => IsProtectCalEnabled);
            RaisePropertyChangedEvent(() => IsAutoStableHoldEnabled);
            RaisePropertyChangedEvent(() => IsAutoStableAudioEnabled);
            RaisePropertyChangedEvent(() => IsContinuousModeEnabled);
            RaisePropertyChangedEvent(() => IsSampleLoggingEnabled);
            RaisePropertyChangedEvent(() => SamplePeriod);
            RaisePropertyChangedEvent(() => SampleCount);
        }

        public RecalPromptIntervalConfigControlViewModel BarometerRecalIntervalViewModel { get; private set; }

        /// <summary>
        /// Unlike the other setters, this one raises the notification even when the name is
        /// unchanged.
        /// </summary>
        public string HandheldName
        {
            get { return Model.Name; }
            set
            {
                Model.Name = value;
                RaisePropertyChangedEvent(() => HandheldName);
            }
        }

        public SamplingMode CurrentSamplingMode {
            get { return Model.SamplingMode; }
            set {
                // The equality guard stops a binding that writes back the same value from raising
                // a redundant notification; the setters below follow the same pattern.
                if (value == Model.SamplingMode) return;
                Model.SamplingMode = value;
                RaisePropertyChangedEvent(() => CurrentSamplingMode);
            }
        }

        public AveragingMode CurrentAveragingMode {
            get { return Model.AveragingMode; }
            set {
                if (value == Model.AveragingMode) return;
                Model.AveragingMode = value;
                RaisePropertyChangedEvent(() => CurrentAveragingMode);
            }
        }

        /// <summary>
        /// Queried from the repository on every read with no caching, so a Save or Delete is
        /// visible on the next read.
        /// </summary>
        private IEnumerable<InstrumentUser> AllUsers
        {
            get { return _userRepository.GetAll(); }
        }
        public IList<string> AvailableUserNames
        {
            get
            {
                // Users not on the handheld, by name. For example, repository users A, B and C
                // with B selected give [A, C]. View indices for the remove and move-right commands
                // point into this list as it stands at call time.
                return AllUsers.Select(x => x.Name).Except(SelectedUserNames).ToList();
            }
        }

        public IList<string> SelectedUserNames
        {
            // A fresh list on every call, ordered as Model.Users, which MoveUserRight appends to.
            get { return Model.Users.Select(x => x.Name).ToList(); }
        }

        /// <summary>
        /// Asks for a new user ID. On confirmation, the user is saved to the repository but not
        /// added to this handheld, so it appears in the available list.
        /// </summary>
        private void AddNewUser()
        {
            _popupManager.ShowTextEnterPopup(_translations.EnterNewUserId,
                                       text =>
                                       {
                                           // string.Equals is ordinal and case-sensitive, so "lab"
                                           // is accepted even when "Lab" exists.
                                           if (AllUsers.Any(x => x.Name.Equals(text)))
                                           {
                                               _popupManager.EnqueueOkMessage(_translations.CantAddUser, 
                                                   _translations.UserAlreadyExists);
                                               return;
                                           }
                                           var user = new InstrumentUser(text);
                                           _userRepository.Save(user);
                                           RaisePropertyChangedEvent(() => AllUsers);
                                           RaisePropertyChangedEvent(() => AvailableUserNames);
                                       });
        }

        /// <summary>
        /// userIndex points into AvailableUserNames. Deletion is refused while any other
        /// configuration still uses the name. Otherwise the user is asked to confirm, and the
        /// deletion runs only inside the yes callback.
        /// </summary>
        private void RemoveCurrentUser(int userIndex)
        {
            if(userIndex < 0 || userIndex >= AvailableUserNames.Count)
            {
                return;
            }
            var selectedUserName = AvailableUserNames[userIndex];
            var connectedConfigurationNames = _configurationRepository.GetConfigurationNamesWithUserName(selectedUserName).ToList();
            // This handheld's own configuration does not block the deletion. For example, if the
            // repository returns [Model.Name, "Field"], the list becomes ["Field"] and the
            // deletion is refused.
            if (connectedConfigurationNames.Contains(Model.Name))
            {
                connectedConfigurationNames.Remove(Model.Name);
            }
                
            if (connectedConfigurationNames.Any())
            {
                // Aggregate would throw on an empty list, but the Any check guarantees at least
                // one name. The names are joined one per line, such as "Lab" and "Field" giving
                // "Lab", newline, "Field".
                _popupManager.EnqueueOkMessage(_translations.Error, _translations.CannotDeleteUserBecauseItIsInUse + " " + Environment.NewLine + connectedConfigurationNames.Aggregate((i, j) => i + Environment.NewLine + j));
                return;
            }
            _popupManager.ShowYesNoMessage(_translations.AreYouSure, _translations.AreYouSureYouWouldLikeToDeleteTheSelectedUserId + " ID: '"+ selectedUserName + "'", isYes =>
                {
                    if(!isYes)
                    {
                        return;
                    }
                    // The user is looked up again by name because this callback runs later, after
                    // the popup is answered.
                    var user = _userRepository.GetByName(selectedUserName);
                    if (Model.Users.Contains(user))
                    {
                        Model.Users.Remove(user);
                    }
                    var selectedUserIndex = SelectedUserNames.IndexOf(selectedUserName);
                    if (selectedUserIndex > -1)
                    {
                        SelectedUserNames.RemoveAt(selectedUserIndex);
                    }
                    _userRepository.Delete(user);
                    RaisePropertyChangedEvent(() => AvailableUserNames);
                    RaisePropertyChangedEvent(() => SelectedUserNames);
                });
        }

        /// <summary>
        /// userIndex points into SelectedUserNames. The user is taken off the handheld and shows up
        /// again under available names. First always finds a match because the validated index came
        /// from names built from Model.Users.
        /// </summary>
        private void MoveUserLeft(int userIndex)
        {
            if (userIndex < 0 || userIndex >= SelectedUserNames.Count)
            {
                return;
            }
            Model.Users.Remove(Model.Users.First(x => x.Name == SelectedUserNames[userIndex]));
            RaisePropertyChangedEvent(() => AvailableUserNames);
            RaisePropertyChangedEvent(() => SelectedUserNames);
            RaisePropertyChangedEvent(() => CanMoveUserRight);
        }

        /// <summary>
        /// Caps the handheld at 100 users. At 100, MoveUserRightCmd's can-execute returns false.
        /// Both move methods raise this property so the command state refreshes after each move.
        /// </summary>
        public bool CanMoveUserRight
        {
            get { return Model.Users.Count < 100; }
        }

        private void MoveUserRight(int userIndex)
        {
            // Besides the range check, a name already on the handheld is skipped, so Model.Users
            // gets no duplicate from this path.
            if (userIndex < 0 || userIndex >= AvailableUserNames.Count || SelectedUserNames.Contains(AvailableUserNames[userIndex]))
            {
                return;
            }
            Model.Users.Add(AllUsers.First(x => x.Name == AvailableUserNames[userIndex]));
            RaisePropertyChangedEvent(() => AvailableUserNames);
            RaisePropertyChangedEvent(() => SelectedUserNames);
            RaisePropertyChangedEvent(() => CanMoveUserRight);
        }

        /// <summary>
        /// Each read builds a new command object around the private method. The int parameter of
        /// the commands below is the list index the view passes.
        /// </summary>
        public ICommand AddNewUserCmd
        {
            get { return new BasicCommands(AddNewUser, () => true); }
        }
        public ICommand RemoveCurrentUserCmd
        {
            get { return new BasicCommands<int>(RemoveCurrentUser, () => true); }
        }
        public ICommand MoveUserLeftCmd
        {
            get { return new BasicCommands<int>(MoveUserLeft, () =>true); }
        }
        public ICommand MoveUserRightCmd
        {
            get { return new BasicCommands<int>(MoveUserRight, () => CanMoveUserRight); }
        }

        /// <summary>
        /// Override is the inverse of sync, so both notifications are raised together when sync
        /// changes.
        /// </summary>
        public bool IsLanguageSyncEnabled
        {
            get { return Model.IsLanguageSyncEnabled; }
            set
            {
                if (value == Model.IsLanguageSyncEnabled)
                    return;
                Model.IsLanguageSyncEnabled = value;
                RaisePropertyChangedEvent(() => IsLanguageSyncEnabled);
                RaisePropertyChangedEvent(() => IsLanguageOverrideEnabled);
            }
        }
        public bool IsLanguageOverrideEnabled
        {
            get { return !IsLanguageSyncEnabled; }
        }
        public int LanguageOptionsSelectedIndex
        {
            // Returns -1 when Model.Language is not among the keys, for example Russian or
            // Invalid, which the dictionary leaves out.
            get { return LanguageOptionsTranslationDict.Keys.ToList().IndexOf(Model.Language); }
            set
            {
                // value must be between 0 and the key count minus one. ElementAt throws
                // ArgumentOutOfRangeException otherwise, including for -1.
                var selectedLanguage = LanguageOptionsTranslationDict.Keys.ElementAt(value);
                if (selectedLanguage == Model.Language)
                    return;
                Model.Language = selectedLanguage;
                RaisePropertyChangedEvent(() => LanguageOptionsSelectedIndex);
            }
        }
        public IEnumerable<string> LanguageOptionsSource
        {
            // A Dictionary's Keys and Values enumerate in matching order, and each read builds the
            // dictionary the same way. Position N in this list is therefore index N in
            // LanguageOptionsSelectedIndex.
            get { return LanguageOptionsTranslationDict.Values; }
        }

        /// <summary>
        /// Rebuilt on every access from Enum.GetValues, which orders values by their underlying
        /// numbers. There is one entry per language the translations name (aliases once; Russian and
        /// Invalid, which they do not name, left out), each with its translated display text.
        /// </summary>
        private IDictionary<HandheldLanguage, string> LanguageOptionsTranslationDict
        {
            get
            {
                var languages = (HandheldLanguage[])Enum.GetValues(typeof(HandheldLanguage));
                return languages.Except(new[] { HandheldLanguage.Russian, HandheldLanguage.Invalid }).ToDictionary(x => x,
                                             y => _translations.TranslateHandheldLanguages(y));
            }
        }

        public RadixType SelectedRadixType
        {
            get { return Model.RadixType; }
            set
            {
                if (value == Model.RadixType) return;
                Model.RadixType = value;
                RaisePropertyChangedEvent(() => SelectedRadixType);
            }
        }

        public ClockType SelectedClockType
        {
            get { return Model.ClockType; }
            set
            {
                if (value == Model.ClockType) return;
                Model.ClockType = value;
                RaisePropertyChangedEvent(() => SelectedClockType);
            }
        }

        public bool IsProtectCalEnabled
        {
            get { return Model.IsProtectCalEnabled; }
            set
            {
                if (value == Model.IsProtectCalEnabled) return;
                Model.IsProtectCalEnabled = value;
                RaisePropertyChangedEvent(() => IsProtectCalEnabled);
            }
        }

        /// <summary>
        /// Exposed under a different name from the model field it wraps, Model.IsStableHoldEnabled.
        /// </summary>
        public bool IsAutoStableHoldEnabled
        {
            get { return Model.IsStableHoldEnabled; }
            set
            {
                if (value == Model.IsStableHoldEnabled) return;
                Model.IsStableHoldEnabled = value;
                RaisePropertyChangedEvent(() => IsAutoStableHoldEnabled);
            }
        }

        public bool IsAutoStableAudioEnabled
        {
            get { return Model.IsAutoStableAudioEnabled; }
            set
            {
                if (value == Model.IsAutoStableAudioEnabled) return;
                Model.IsAutoStableAudioEnabled = value;
                RaisePropertyChangedEvent(() => IsAutoStableAudioEnabled);
            }
        }

        public bool IsContinuousModeEnabled
        {
            get { return Model.IsContinuousModeEnabled; }
            set
            {
                if (value == Model.IsContinuousModeEnabled) return;
                Model.IsContinuousModeEnabled = value;
                RaisePropertyChangedEvent(() => IsContinuousModeEnabled);
            }
        }

        public bool IsSampleLoggingEnabled
        {
            get { return Model.IsSampleLoggingEnabled; }
            set
            {
                if (value == Model.IsSampleLoggingEnabled) return;
                Model.IsSampleLoggingEnabled = value;
                RaisePropertyChangedEvent(() => IsSampleLoggingEnabled);
            }
        }

        /// <summary>
        /// The value goes to the model with no range check here; only equality with the current
        /// period is tested.
        /// </summary>
        public int SamplePeriod
        {
            get { return Model.SamplePeriod; }
            set
            {
                if (value == Model.SamplePeriod)
                    return;
                Model.SamplePeriod = value;
                RaisePropertyChangedEvent(() => SamplePeriod);
            }
        }

        /// <summary>
        /// As with SamplePeriod, the value is stored without bounds checking, and a notification is
        /// raised only when it changes.
        /// </summary>
        public int SampleCount
        {
            get { return Model.SampleCount; }
            set
            {
                if (value == Model.SampleCount)
                    return;
                Model.SampleCount = value;
                RaisePropertyChangedEvent(() => SampleCount);
            }
        }
    }
}
