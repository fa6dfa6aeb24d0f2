/*
 * Binds a recalibration interval config to the UI as an enabled flag and a day count, with the
 * count also offered as a TimeSpan. All values live on Model, so SetModel only has to raise change
 * notifications for each property.
 */
using System;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    public class RecalPromptIntervalConfigControlViewModel : NotifyPropertyChangedBase
    {
        public RecalPromptIntervalConfigControlViewModel(RecalIntervalConfig model)
        {
            SetModel(model);
        }

        public void SetModel(RecalIntervalConfig model)
        {
            Model = model;
            RaisePropertyChangedEvent(() => IsRecalIntervalEnabled);
            RaisePropertyChangedEvent(() => RecalInterval);
            RaisePropertyChangedEvent(() => RecalIntervalDays);
        }

        public RecalIntervalConfig Model { get; private set; }

        public bool IsRecalIntervalEnabled
        {
            get
            {
                return Model.IsEnabled;
            }
            set
            {
                // An unchanged value causes no write and no notification.
                if (value == Model.IsEnabled) return;
                Model.IsEnabled = value;
                RaisePropertyChangedEvent(() => IsRecalIntervalEnabled);
            }
        }

        public TimeSpan RecalInterval
        {
            get { return TimeSpan.FromDays(RecalIntervalDays); }
            set
            {
                if (value == RecalInterval) return;
                // Only whole days are kept, so a TimeSpan of two and a half days stores 2.
                RecalIntervalDays = value.Days;
                RaisePropertyChangedEvent(() => RecalInterval);
            }
        }

        public int RecalIntervalDays
        {
            get
            {
                return Model.Days;
            }
            set
            {
                // Clamps the value into the model's own range. For example, with MinDays 1 and
                // MaxDays 365, a value of 400 becomes 365 and 0 becomes 1. A result equal to the
                // current count is ignored.
                int clampedIntervalDays = Math.Max(Model.MinDays, Math.Min(Model.MaxDays, value));
                if (clampedIntervalDays == RecalIntervalDays) return;

                Model.Days = clampedIntervalDays;
                RaisePropertyChangedEvent(() => RecalInterval);
            }
        }
    }
}
