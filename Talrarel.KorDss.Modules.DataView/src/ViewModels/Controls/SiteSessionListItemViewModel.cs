/*
 * Presents one recorded site session as a list row. Every value except Enabled is read from the
 * wrapped HandheldState on each get, so it reflects that object's current contents. Enabled is the
 * row's own flag and the only property that raises a change notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Models.Sites;

namespace Talrarel.KorDss.Modules.DataView.ViewModels.Controls
{
               public class SiteSessionListItemViewModel : NotifyPropertyChangedBase
    {
        private bool _enabled;

        public HandheldState HandheldState { get; private set; }

        public SiteSessionListItemViewModel(HandheldState handheldState)
        {
            HandheldState = handheldState;
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                RaisePropertyChangedEvent(() => Enabled);
            }
        }

        public DateTime RecordCreationDate
        {
            get { return HandheldState.RecordCreationDate; }
        }

        public DateTime StartDate
        {
            get { return HandheldState.SessionStartDate; }
        }

        /// <summary>
        /// Formatted with the default DateTime format of the current culture.
        /// </summary>
        public string StartDateStr
        {
            get { return StartDate.ToString(); }
        }

        public Site Site
        {
            get { return HandheldState.Site; }
        }

        public string SiteName
        {
            get { return Site.Name; }
        }

        public string TechName
        {
            get { return HandheldState.TechnicanName; }
        }

        public string SiteSessionName
        {
            get { return HandheldState.SessionName; }
        }

        public string FolderTag
        {
            // Turns the percent-encoded forms of < and > back into the characters; other encoded
            // sequences are left as they are.
            get { return HandheldState.FolderTag.Replace("%3C","<").Replace("%3E",">"); }
        }

        public string DataSetSize
        {
            get { return HandheldState.DataSetSize.ToString(); }
        }

        /// <summary>
        /// Flattens the parameters of all sensors into a new list on each read; a code carried by
        /// two sensors appears twice.
        /// </summary>
        public List<ParamCode> ParametersList { get { return HandheldState.SensorStates.SelectMany(x => x.Parameters).ToList();} }

        /// <summary>
        /// This and SensorSerialNumbers are deferred queries, evaluated each time they are
        /// enumerated, in sensor order.
        /// </summary>
        public IEnumerable<ProbeType> ProbeTypes
        {
            get
            {
                return HandheldState.SensorStates.Select(x => x.ProbeType);
            }
        }

        public IEnumerable<string> SensorSerialNumbers { get { return HandheldState.SensorStates.Select(x => x.SerialNumber); } }
        
    }
}
