/*
 * Base class for translation services whose public string properties act as translation keys. The
 * constructor records every readable public string property of the runtime type and subscribes to
 * the localization service, so a "CurrentCulture" change raises PropertyChanged once per recorded
 * property and bound views re-read their text. A derived property getter usually calls
 * TranslateProperty, which asks the localization service for the property's name and falls back to
 * a DefaultTranslationAttribute. TranslationViewModel and LocalizationContext depend on the
 * internal lookup methods, which only see the recorded properties.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Talrarel.Localization
{
    public abstract class BaseTranslationService : INotifyPropertyChanged
    {
        private readonly ILocalizationService _localizationService;

        protected BaseTranslationService(ILocalizationService localizationService)
        {
            _localizationService = localizationService;
            // The handler ignores every other property name, so only a culture switch re-announces
            // the translations.
            _localizationService.PropertyChanged += (sender, e) => { if (e.PropertyName == "CurrentCulture") NotifyTranslationsChanged(); };
            ScanDerivedForProperties();
        }

        private void ScanDerivedForProperties()
        {
            // GetType() gives the most derived type, so properties declared by subclasses are
            // included even though this runs in the base constructor.
            _properties = new System.Collections.Generic.List<PropertyInfo>(
                GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                .Where(pi => pi.CanRead && pi.PropertyType == typeof(string)));
        }

        private void NotifyTranslationsChanged()
        {
            if (PropertyChanged == null) return;
            foreach (var pi in _properties)
                PropertyChanged(this, new PropertyChangedEventArgs(pi.Name));
        }

        /// <summary>
        /// The expression is only used for its member name, so () =&gt; Title looks up the key
        /// "Title".
        /// </summary>
        protected string TranslateProperty<TProperty>(Expression<Func<TProperty>> propertyExpression)
        {
            // The cast only works for a plain member access; any other lambda body throws
            // InvalidCastException.
            var member = ((MemberExpression)propertyExpression.Body).Member;
            var translated = _localizationService.Translate(member.Name);
            // A null or empty result counts as untranslated, so a key missing from the current
            // language falls back to the attribute.
            if (string.IsNullOrEmpty(translated))
                translated = GetDefaultTranslation(member);
            return translated;
        }

        private string GetDefaultTranslation(MemberInfo property)
        {
            // Inherited attributes are searched too, and the first one found supplies the
            // fallback.
            var attribute =
                property.GetCustomAttributes(true).OfType<DefaultTranslationAttribute>().FirstOrDefault(
                    attribute1 => attribute1 != null);

            if (attribute == null)
                return "#{ " + property.Name + " , No translation and no default }";

            return attribute.DefaultValue;
        }

        internal string GetPropertyValue(string propertyName)
        {
            // Only recorded string properties are found, and names are compared case-sensitively.
            var p = _properties.FirstOrDefault(pi => pi.Name == propertyName);
            if (p == null)
                throw new ArgumentException(GetType().FullName + " does not define the property: " + propertyName);

            return (string)p.GetValue(this, null);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public TranslationViewModel CreateBindableTranslation(Expression<Func<string>> propertyKey)
        {
            var member = ((MemberExpression)propertyKey.Body).Member;
            // This overload always uses the default of not uppercasing.
            return CreateBindableTranslation(member.Name);
        }

        public TranslationViewModel CreateBindableTranslation(string key, bool toUpper = false)
        {
            return new TranslationViewModel(key, this, toUpper);
        }

        internal bool HasProperty(string name)
        {
            return _properties.Any(prop => prop.Name == name);
        }

        private System.Collections.Generic.List<PropertyInfo> _properties = new System.Collections.Generic.List<PropertyInfo>();

        internal string[] GetProperties()
        {
            return _properties.Select(prop => prop.Name).ToArray();
        }
    }
}
