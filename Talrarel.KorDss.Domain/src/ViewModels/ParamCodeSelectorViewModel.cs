/*
 * Backs one selectable parameter-code entry: a display name with unit derived from ParamCode, and
 * an enabled flag that bindings can watch through NotifyPropertyChangedBase.
 */
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Domain.ViewModels
{
    public class ParamCodeSelectorViewModel : NotifyPropertyChangedBase
    {
        private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();
        public ParamCode ParamCode { get; set; }

        public string ParamCodeName
        {
            get
            {
                // Recomputed from ParamCode on every read; setting ParamCode raises no change
                // notice for this name.
                return _paramCodeStringService.GetNameWithUnit(ParamCode);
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
            // Writes the field directly and skips SetField, so no property-change notice is
            // raised.
            _isEnabled = isEnabled;
        }
    }
}
