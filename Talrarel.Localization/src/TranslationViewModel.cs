/*
 * Bindable wrapper for one key of a translation service. Value reads the service property with
 * that name, optionally uppercased, and a "Value" change is raised whenever the service announces
 * that key. Dispose removes the subscription to the service.
 */
using System;
using System.ComponentModel;

namespace Talrarel.Localization
{
    public class TranslationViewModel : INotifyPropertyChanged, IDisposable
    {
        private readonly string _key;
        private readonly BaseTranslationService _translationService;
        private readonly bool _toUpper;

        public TranslationViewModel(string key, BaseTranslationService translationService, bool toUpper = false)
        {
            _key = key;
            _toUpper = toUpper;
            _translationService = translationService;
            _translationService.PropertyChanged += OnValueChanged;
        }

        ~TranslationViewModel()
        {
            // Passing false leaves the service's event untouched during finalization.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                _translationService.PropertyChanged -= OnValueChanged;
        }

        public string Value
        {
            get
            {
                var value = _translationService.GetPropertyValue(_key);
                // ToUpper follows the thread's current culture, which LocalizationService keeps in
                // step with the selected language.
                if (_toUpper) return value.ToUpper();
                return value;
            }
        }

        private void OnValueChanged(object sender, PropertyChangedEventArgs e)
        {
            // Notifications for other keys are ignored.
            if (e.PropertyName == _key && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Value"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
