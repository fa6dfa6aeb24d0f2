namespace Talrarel.Localization
{
    using System;

    /// <summary>
    /// Defines default translation of message defined as property
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DefaultTranslationAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultTranslationAttribute"/> class.
        /// </summary>
        /// <param name="defaultValue">Default value of message</param>
        public DefaultTranslationAttribute(string defaultValue)
        {
            // Stored as given; null is accepted here, so a property annotated with null yields a
            // default translation whose value is null.
            DefaultValue = defaultValue;
        }

        /// <summary>
        /// Gets default message
        /// </summary>
        public string DefaultValue { get; private set; }
    }
}
