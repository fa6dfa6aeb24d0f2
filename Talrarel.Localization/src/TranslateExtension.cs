namespace Talrarel.Localization
{
    using System;
    using System.ComponentModel;
    using System.Windows.Data;
    using System.Windows.Markup;

    /// <summary>
    /// Translates messages on UI, ties message to <see cref="TranslationService"/> and ceates Binding.
    /// </summary>
    public class TranslateExtension : MarkupExtension
    {
        /// <summary>
        /// Key of XAML string resource
        /// </summary>
        private string _key;

        /// <summary>
        /// Enable uppercase transformation
        /// </summary>        
        private bool _toUpper;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TranslateExtension"/> class.
        /// </summary>
        /// <param name="key">Message translation key</param>
        public TranslateExtension(string key)
        {
            // The same key is used both to choose the translation service and to look up the
            // message.
            _key = key;
        }

        /// <summary>
        /// Gets or sets dictionary key in resources
        /// </summary>
        [ConstructorArgument("key")]
        public string Key
        {
            get
            {
                return _key;
            }

            private set
            {
                _key = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whrther uppercase transformation is enabled
        /// </summary>
        [ConstructorArgument("ToUpper")]
        public bool ToUpper
        {
            get
            {
                return _toUpper;
            }

            set
            {
                _toUpper = value;
            }
        }

        /// <summary>
        /// Returns built kind of translation for translated string used in UI 
        /// </summary>
        /// <param name="serviceProvider">WPF service provider</param>
        /// <returns>
        /// Translation value. In runtime it is a Binding expression, 
        /// in design mode it is a key of message itself
        /// </returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // In the designer no service lookup happens and the raw key is shown, so screens still
            // render without loaded languages.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return Key;
            }
            else
            {
                // Binds to Value of the bindable translation so the shown text follows later
                // changes; OneWay because the screen never writes it back.
                var binding = new Binding("Value")
                {
                    Mode = BindingMode.OneWay,
                    Source = LocalizationContext.Instance.GetTranslationServiceFor(Key).CreateBindableTranslation(Key, ToUpper)
                };

                // Letting the binding supply the value makes WPF attach it to the target property
                // instead of assigning the object itself.
                return binding.ProvideValue(serviceProvider);
            }
        }
    }
}
