/*
 * Tracks which site groups and which individual sites are chosen for the handheld, and derives
 * from those choices the names still available and the combined site list. The full group list and
 * site-name list are fetched lazily from the two repositories on first read. Each is replaced
 * whenever its repository raises a changed event, which then announces the matching available
 * list. AllIncludedSiteNames merges the chosen names with every site of the chosen groups, and
 * both Can methods compare that merged count with the provider's maximum. The include and exclude
 * methods only edit and re-sort the name lists and raise no notification themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    // A site config control deals with two track lists to show the sites sent to the handheld
    // This model contains a track list of site groups and a track list of the sites within them that are sent to the handheld
    public class SiteConfigControlModel : NotifyPropertyChangedBase
    {
        readonly ISiteGroupRepository _siteGroupRepository;
        readonly ISiteRepository _siteRepository;
        IEnumerable<SiteGroup> _allSiteGroups;
        IEnumerable<string> _allIndividualSiteNames;
        /// <summary>
        /// Defaults to a new MaxSiteCountProvider; the public setter lets another provider be
        /// swapped in, and MaxSiteCount reads from whichever one is current on every call.
        /// </summary>
        IMaxSiteCountProvider _maxSiteCountProvider = new MaxSiteCountProvider();

        public IMaxSiteCountProvider MaxSiteCountProvider
        {
            get { return _maxSiteCountProvider; }
            set { _maxSiteCountProvider = value; }
        }

        public int MaxSiteCount
        {
            get { return MaxSiteCountProvider.MaxSiteCount; }
        }

        public SiteConfigControlModel(ISiteGroupRepository siteGroupRepository, ISiteRepository siteRepository)
        {
            _siteGroupRepository = siteGroupRepository;
            _siteRepository = siteRepository;

            IncludedIndividualSiteNames = new List<string>();
            IncludedSiteGroupNames = new List<string>();
            _siteGroupRepository.SiteGroupsChangedEvent += OnSiteGroupsChangedEvent;
            _siteRepository.SitesChangedEvent += OnSitesChangedEvent;
        }

        void OnSitesChangedEvent()
        {
            AllIndividualSiteNames = FetchSiteNames();
        }

        void OnSiteGroupsChangedEvent()
        {
            AllSiteGroups = FetchSiteGroups();
        }

        // Getters and Setters
        IEnumerable<SiteGroup> AllSiteGroups
        {
            get { return _allSiteGroups ?? (_allSiteGroups = FetchSiteGroups()); }
            set
            {
                _allSiteGroups = value;
                RaisePropertyChangedEvent(() => AvailableSiteGroupNames);
            }
        }

        IEnumerable<SiteGroup> FetchSiteGroups()
        {
            return _siteGroupRepository.GetAll();
        }

        IEnumerable<SiteGroup> IncludedSiteGroups
        {
            // The order follows the repository's group order, not IncludedSiteGroupNames, and
            // included names that match no loaded group are dropped.
            get { return AllSiteGroups.Where(x => IncludedSiteGroupNames.Contains(x.Name)); }
        }

        IEnumerable<string> AllSiteGroupNames
        {
            get { return AllSiteGroups.Select(x => x.Name); }
        }

        public IList<string> AvailableSiteGroupNames
        {
            get
            {
                // Except also collapses duplicate group names, and each read sorts the result and
                // copies it into a new list.
                return AllSiteGroupNames.Except(IncludedSiteGroupNames).OrderBy(x => x).ToList();
            }
        }

        public IList<string> IncludedSiteGroupNames { get; set; }

        IEnumerable<string> AllIndividualSiteNames
        {
            get { return _allIndividualSiteNames ?? (_allIndividualSiteNames = FetchSiteNames()); }
            set
            {
                _allIndividualSiteNames = value;
                RaisePropertyChangedEvent(() => AvailableIndividualSiteNames);
            }
        }

        IEnumerable<string> FetchSiteNames()
        {
            return _siteRepository.GetAllNames().OrderBy(x => x);
        }

        public IEnumerable<string> AvailableIndividualSiteNames
        {
            // Except keeps the order of the full name list, which is already sorted, so the
            // available names stay alphabetical without another sort.
            get { return AllIndividualSiteNames.Except(IncludedIndividualSiteNames); }
        }

        public IList<string> IncludedIndividualSiteNames { get; private set; }

        public IEnumerable<string> AllIncludedSiteNames
        {
            get
            {
                // Example: individual names {B, C} plus an included group with sites {A, B} give
                // A, B, C, with B counted once.
                var groupSites = IncludedSiteGroups.SelectMany(x => x.Sites).Select(x => x.Name);
                var allSites = IncludedIndividualSiteNames.Concat(groupSites);
                return allSites.Distinct().OrderBy(x => x);
            }
        }

        public bool CanIncludeIndividualSite(string name)
        {
            if (String.IsNullOrEmpty(name))
                return false;

            // The flag is true when the name is not yet among the included sites; an already
            // included name returns true at once because including it again does not raise the
            // count.
            var nameAlreadyIncluded = !AllIncludedSiteNames.Contains(name);
            if (!nameAlreadyIncluded) return true; // If it's already included, allow it to be re-included

            var numSitesIncludedIfAdded = AllIncludedSiteNames.Count() + 1;
            // Example: with a maximum of 10, a new name with 10 distinct sites included gives 11
            // and is refused, while with 9 included it gives 10 and is allowed.
            return numSitesIncludedIfAdded <= MaxSiteCount;
        }

        public bool CanIncludeSiteGroup(string name)
        {
            if (String.IsNullOrEmpty(name))
                return false;

            // A name that matches no loaded group makes First throw InvalidOperationException, so
            // the name must come from AllSiteGroups.
            var group = AllSiteGroups.First(x => x.Name == name);
            var groupNames = group.Sites.Select(x => x.Name);
            var newNames = groupNames.Except(AllIncludedSiteNames);
            // Only the group's sites not already included add to the count. Example: with 8
            // included and a group of 5 sites, 2 of them already included, it adds 3 for a total
            // of 11, which a maximum of 10 refuses.
            var numSitesIncludedIfAdded = AllIncludedSiteNames.Count() + newNames.Count();
            return numSitesIncludedIfAdded <= MaxSiteCount;
        }

        #region Site Config Control API

        public void IncludeSiteGroup(string siteGroupName)
        {
            // No limit check happens here; the limit is only tested by CanIncludeSiteGroup, which
            // has to be consulted before this call.
            IncludedSiteGroupNames.Add(siteGroupName);
            OrderIncludedSiteGroupNames();
        }

        public void ExcludeSiteGroup(string siteGroupName)
        {
            IncludedSiteGroupNames.Remove(siteGroupName);
            OrderIncludedSiteGroupNames();
        }

        public void IncludeIndividualSite(string siteName)
        {
            IncludedIndividualSiteNames.Add(siteName);
            OrderIncludedIndividualSiteNames();
        }

        public void ExcludeIndividualSite(string siteName)
        {
            IncludedIndividualSiteNames.Remove(siteName);
            OrderIncludedIndividualSiteNames();
        }

        public void SetIncludedIndividualSiteNames(IEnumerable<string> names)
        {
            IncludedIndividualSiteNames.Clear();
            foreach (var name in names)
            {
                IncludedIndividualSiteNames.Add(name);
            }

            OrderIncludedIndividualSiteNames();
            RaisePropertyChangedEvent(() => IncludedIndividualSiteNames);
        }

        public void SetIncludedSiteGroupNames(IEnumerable<string> siteGroupNames)
        {
            // The given names replace the list unsorted and stay in that order until the next
            // include or exclude re-sorts them; unlike the single-name methods, this one raises a
            // notification.
            IncludedSiteGroupNames = siteGroupNames.ToList();
            RaisePropertyChangedEvent(() => IncludedSiteGroupNames);
        }

        void OrderIncludedSiteGroupNames()
        {
            // Sorting builds a new list and assigns it, so code still holding the previous
            // instance won't see later changes.
            IncludedSiteGroupNames = IncludedSiteGroupNames.OrderBy(x => x).ToList();
        }

        void OrderIncludedIndividualSiteNames()
        {
            IncludedIndividualSiteNames = IncludedIndividualSiteNames.OrderBy(x => x).ToList();
        }

        public IEnumerable<SiteGroup> GetIncludedSiteGroups()
        {
            return IncludedSiteGroups;
        }

        /// <summary>
        /// The included individual sites, looked up by name in the site repository.
        /// </summary>
        public IEnumerable<Site> GetIncludedIndividualSites()
        {
            // The Select is deferred, so each enumeration looks every name up in the repository
            // again.
            return IncludedIndividualSiteNames.Select(_siteRepository.GetByName);
        }

        public int GetSiteGroupSiteCount(string name)
        {
            return AllSiteGroups.First(x => x.Name == name).Sites.Count;
        }

        #endregion
    }
}
