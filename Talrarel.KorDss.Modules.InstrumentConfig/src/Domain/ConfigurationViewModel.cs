/*
 * Wraps one instrument configuration for binding, exposing its name, its creation date and that
 * date as a short string formatted in a chosen culture. Setting Configuration notifies bindings of
 * the wrapped object and of the two values read through it.
 */
using System;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Models.Config;
using System.Globalization;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels
{
    public class ConfigurationViewModel : NotifyPropertyChangedBase
    {
        private KorDss.Domain.Models.Config.InstrumentConfig _configuration = null;

        public KorDss.Domain.Models.Config.InstrumentConfig Configuration
        {
            get { return _configuration; }
            set
            {
                _configuration = value;
                RaisePropertyChangedEvent(() => Configuration);
                RaisePropertyChangedEvent(() => Name);
                RaisePropertyChangedEvent(() => CreationDate);
            }
        }

        /// <summary>
        /// Name and CreationDate read straight through Configuration, so both need it to be set
        /// before they are read.
        /// </summary>
        public string Name
        {
            get
            {
                return Configuration.Name;
            }
        }

        public CultureInfo CurrentCultureInfo { get; set; }

        public DateTime CreationDate
        {
            get
            {
                return Configuration.CreationDate;
            }
        }

        public string CreationDateStr
        {
            get
            {
                // When a culture is set, the calling thread's culture and UI culture are both
                // replaced before formatting, so the short date follows that culture; when it is
                // null, the thread's existing culture decides the format.
                if (CurrentCultureInfo != null)
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = CurrentCultureInfo;
                }

                return CreationDate.ToShortDateString();
            }
        }
    }
}
