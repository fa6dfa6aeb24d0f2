/*
 * A named on/off item whose IsEnabled setter goes through SetField. The constructor writes the
 * field directly, so the initial state raises no notification. ToString returns Name, so controls
 * that show items as text display the name.
 */
using System;
using Talrarel.KorDss.Common.Utilities;

namespace Talrarel.KorDss.Wpf.ViewModels.Controls.Selector
{
    public class EnablementViewModel : NotifyPropertyChangedBase, IEnableable
    {
        public String Name { get; private set; }
        private bool _isEnabled;
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                SetField(ref _isEnabled, value, () => IsEnabled);
            }
        }

        public EnablementViewModel(String name, bool isEnabled = false)
        {
            _isEnabled = isEnabled;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
