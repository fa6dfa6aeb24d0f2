/*
 * Adapts SiteConfigControlModel for binding by passing the site lists and counts through,
 * appending each group's site count to displayed group names, and turning list indexes from the
 * view into the names the model stores. SetModel must run before any other member is read, because
 * every property reads the model. Each include or exclude command takes an entry's index, strips
 * the display suffix where needed, calls the model and raises notifications for the lists and
 * totals. Selection properties drive the Can flags that gate those commands. OnModelChanged
 * re-raises the lists and include flags when the model reports a change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    // A site config control deals with two track lists to show the sites sent to the handheld
    // This track list contains a track list of site groups and a track list of the sites within them that are sent to the handheld
    public class SiteConfigControlViewModel : NotifyPropertyChangedBase
    {
        SiteConfigControlModel _model;
        WeakPropertyChangedHandler _weakModelChangedObserver;

        #region Config Control API

        public IEnumerable<Site> GetIncludedIndividualSites()
        {
            return _model.GetIncludedIndividualSites();
        }

        public IEnumerable<SiteGroup> GetIncludedSiteGroups()
        {
            return _model.GetIncludedSiteGroups();
        }

        public IEnumerable<string> AllIncludedSiteNames
        {
            get { return _model.AllIncludedSiteNames; }
        }

        public int AllIncludedSitesCount
        {
            // Enumerates the whole merged list on every read.
            get { return AllIncludedSiteNames.Count(); }
        }

        public int MaxSiteCount
        {
            get { return _model.MaxSiteCount; }
        }

        public IList<string> AvailableSiteGroupNames
        {
            // Each read rebuilds the list and asks the model for the site count of every group in
            // it.
            get { return AppendSiteCount(_model.AvailableSiteGroupNames).ToList(); }
        }

        public IList<string> IncludedSiteGroupNames
        {
            get { return AppendSiteCount(_model.IncludedSiteGroupNames).ToList(); }
        }

        IEnumerable<string> AppendSiteCount(IEnumerable<string> siteGroupNames)
        {
            // Example: a group named North with 12 sites is shown as "North (12)".
            return siteGroupNames.Select(x => x + @" (" + _model.GetSiteGroupSiteCount(x) + @")").ToList();
        }

        #endregion

        #region Site Group Tracking

        public ICommand IncludeSiteGroupCommand
        {
            // A new command is built on every read; its parameter is the index of the chosen entry
            // in AvailableSiteGroupNames, and its can-execute reads CanIncludeSiteGroup.
            get { return new BasicCommands<int>(IncludeSiteGroup, () => CanIncludeSiteGroup); }
        }

        public bool CanIncludeSiteGroup
        {
            get
            {
                // The selection holds the displayed text, so the count suffix is removed before
                // the model looks the group up.
                var selectedSiteGroupName = StripSiteGroupSiteCount(SelectedAvailableSiteGroupName);
                return _model.CanIncludeSiteGroup(selectedSiteGroupName);
            }
        }

        string StripSiteGroupSiteCount(string siteGroupNameWithSiteCount)
        {
            if (String.IsNullOrEmpty(siteGroupNameWithSiteCount))
                return siteGroupNameWithSiteCount;

            // Cutting at the last " (" lets a name that contains one keep it: "A (B) (3)" becomes
            // "A (B)". Null, empty or suffix-free text comes back unchanged, and a null or empty
            // name makes the model refuse inclusion.
            var siteCountStart = siteGroupNameWithSiteCount.LastIndexOf(" (", StringComparison.Ordinal);
            if (siteCountStart < 0)
                return siteGroupNameWithSiteCount;

            return siteGroupNameWithSiteCount.Substring(0, siteCountStart);
        }

        public ICommand ExcludeSiteGroupCommand
        {
            get { return new BasicCommands<int>(ExcludeSiteGroup, () => CanExcludeSiteGroup); }
        }

        public bool CanExcludeSiteGroup
        {
            get { return SelectedIncludedIndividualSiteGroupName != null; }
        }

        #endregion

        public SiteConfigControlModel GetModel()
        {
            return _model;
        }

        public void SetModel(SiteConfigControlModel model)
        {
            _model = model;
            // OnModelChanged is registered through the handler's AnyChange, tied to the model just
            // assigned.
            _weakModelChangedObserver = new WeakPropertyChangedHandler(_model);
            _weakModelChangedObserver.AnyChange(OnModelChanged);
        }

        public void OnModelChanged()
        {
            // Raises both list pairs, the merged list and its count, and both include flags so
            // bound lists and command states refresh together.
            RaisePropertyChangedEvent(() => AvailableIndividualSiteNames);
            RaisePropertyChangedEvent(() => IncludedIndividualSiteNames);
            RaisePropertyChangedEvent(() => AvailableSiteGroupNames);
            RaisePropertyChangedEvent(() => IncludedSiteGroupNames);
            RaisePropertyChangedEvent(() => AllIncludedSiteNames);
            RaisePropertyChangedEvent(() => AllIncludedSitesCount);
            RaisePropertyChangedEvent(() => CanIncludeSite);
            RaisePropertyChangedEvent(() => CanIncludeSiteGroup);
        }

        void IncludeSiteGroup(int groupIndex)
        {
            // A negative or too-large index does nothing; every read of AvailableSiteGroupNames
            // rebuilds it in the model's alphabetical order, which the index refers to.
            if (groupIndex < 0 || groupIndex >= AvailableSiteGroupNames.Count())
                return;

            // The site count is appended for display purposes but still need the original names when communicating with the model
            var siteGroupNameWithSiteCount = AvailableSiteGroupNames.First(x => x.Equals(AvailableSiteGroupNames[groupIndex]));
            var siteGroupName = StripSiteGroupSiteCount(siteGroupNameWithSiteCount);

            // The model does not test the site limit here; only the command's can-execute does.
            _model.IncludeSiteGroup(siteGroupName);
            RaisePropertyChangedEvent(() => AvailableSiteGroupNames);
            RaisePropertyChangedEvent(() => IncludedSiteGroupNames);
            RaisePropertyChangedEvent(() => AllIncludedSiteNames);
            RaisePropertyChangedEvent(() => AllIncludedSitesCount);
        }

        void ExcludeSiteGroup(int groupIndex)
        {
            if (groupIndex < 0 || groupIndex >= IncludedSiteGroupNames.Count)
                return;

            // The index refers to the model's stored order, which is alphabetical after any
            // include or exclude but follows the given order after SetIncludedSiteGroupNames.
            var selectedSiteGroupAndCount = IncludedSiteGroupNames.ElementAt(groupIndex);

            var siteGroupName = StripSiteGroupSiteCount(selectedSiteGroupAndCount);
            _model.ExcludeSiteGroup(siteGroupName);
            RaisePropertyChangedEvent(() => AvailableSiteGroupNames);
            RaisePropertyChangedEvent(() => IncludedSiteGroupNames);
            RaisePropertyChangedEvent(() => AllIncludedSiteNames);
            RaisePropertyChangedEvent(() => AllIncludedSitesCount);
        }

        #region Site Group Bindings

        string _selectedAvailableSiteGroupName;
        public string SelectedAvailableSiteGroupName
        {
            get { return _selectedAvailableSiteGroupName; }
            set
            {
                _selectedAvailableSiteGroupName = value;
                // Re-evaluating CanIncludeSiteGroup here enables the include command only for a
                // group that still fits under the maximum.
                RaisePropertyChangedEvent(() => CanIncludeSiteGroup);
            }
        }

        string _selectedIncludedIndividualSiteGroupName;
        public string SelectedIncludedIndividualSiteGroupName
        {
            get { return _selectedIncludedIndividualSiteGroupName; }
            set
            {
                _selectedIncludedIndividualSiteGroupName = value;
                RaisePropertyChangedEvent(() => CanExcludeSiteGroup);
            }
        }
        #endregion

        #region Site Tracking

        public ICommand IncludeIndividualSiteNameCommand
        {
            get { return new BasicCommands<int>(IncludeIndividualSite, () => CanIncludeSite); }
        }

        public bool CanIncludeSite
        {
            // A null or empty selection makes the model return false.
            get { return _model.CanIncludeIndividualSite(SelectedAvailableIndividualSiteName); }
        }

        public ICommand ExcludeIndividualSiteNameCommand
        {
            get { return new BasicCommands<int>(ExcludeIndividualSite, () => CanExcludeSite); }
        }

        public bool CanExcludeSite
        {
            get { return SelectedIncludedIndividualSiteName != null; }
        }

        public IEnumerable<string> IncludedIndividualSiteNames
        {
            get { return _model.IncludedIndividualSiteNames; }
        }

        public IEnumerable<string> AvailableIndividualSiteNames
        {
            get { return _model.AvailableIndividualSiteNames; }
        }

        public void IncludeIndividualSite(int index)
        {
            // Count and ElementAt each enumerate the model's Except query again.
            if (index < 0 || index >= AvailableIndividualSiteNames.Count())
                return;

            // The index matches the order shown in the available list, since that sequence comes
            // from the model unchanged.
            var siteName = AvailableIndividualSiteNames.ElementAt(index);

            _model.IncludeIndividualSite(siteName);
            RaisePropertyChangedEvent(() => AvailableIndividualSiteNames);
            RaisePropertyChangedEvent(() => IncludedIndividualSiteNames);
            RaisePropertyChangedEvent(() => AllIncludedSiteNames);
            RaisePropertyChangedEvent(() => AllIncludedSitesCount);
        }

        void ExcludeIndividualSite(int index)
        {
            // The range check comes before ElementAt, which would throw for an out-of-range index.
            if (index >= IncludedIndividualSiteNames.Count() || index < 0)
                return;

            var siteName = IncludedIndividualSiteNames.ElementAt(index);
            _model.ExcludeIndividualSite(siteName);
            RaisePropertyChangedEvent(() => AvailableIndividualSiteNames);
            RaisePropertyChangedEvent(() => IncludedIndividualSiteNames);
            RaisePropertyChangedEvent(() => AllIncludedSiteNames);
            RaisePropertyChangedEvent(() => AllIncludedSitesCount);
        }
        #endregion

        #region SiteBindings

        string _selectedIncludedIndividualSiteName;
        public string SelectedIncludedIndividualSiteName
        {
            get { return _selectedIncludedIndividualSiteName; }
            set
            {
                _selectedIncludedIndividualSiteName = value;
                RaisePropertyChangedEvent(() => CanExcludeSite);
            }
        }

        string _selectedAvailableIndividualSiteName;
        public string SelectedAvailableIndividualSiteName
        {
            get { return _selectedAvailableIndividualSiteName; }
            set
            {
                _selectedAvailableIndividualSiteName = value;
                RaisePropertyChangedEvent(() => CanIncludeSite);
            }
        }

        #endregion
    }
}
