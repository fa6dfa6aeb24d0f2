/*
 * Backs one selectable probe-type entry: a display name looked up from ProbeType, and an enabled
 * flag whose changes go through SetField for bindings.
 */
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Domain.ViewModels
{
    public class ProbeTypeSelectorViewModel : NotifyPropertyChangedBase
    {
        private readonly ProbeTypeDisplayNameProvider _probeTypeDisplayNameProvider = new ProbeTypeDisplayNameProvider();
        public ProbeType ProbeType { get; set; }

        public string ProbeTypeName
        {
            get
            {
                // Looked up on every read; setting ProbeType raises no change notice for this
                // name.
                return _probeTypeDisplayNameProvider.GetName(ProbeType);
            }
        }

        private bool _isEnabled;

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetField(ref _isEnabled, value, () => IsEnabled); }
        }

        public void SetIsEnabledWithoutNotify(bool isEnabled)
        {
            // Bypasses SetField, so listeners are not told and keep the old value until another
            // notice.
            _isEnabled = isEnabled;
        }
    }
}
