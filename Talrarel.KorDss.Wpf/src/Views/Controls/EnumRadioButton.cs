/*
 * Turns a RadioButton into a two-way editor for one enum value. Checking the button writes
 * CheckedWhenEnumValueIs into EnumValue. Unchecking it writes the next member of that enum. Any
 * change of EnumValue sets IsChecked to whether it equals CheckedWhenEnumValueIs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Talrarel.KorDss.Wpf.Views.Controls
{
    /// <summary>
    /// For the proper functioning of this RadioButton, remember to define a GroupName
    /// </summary>
    public class EnumRadioButton : RadioButton
    {
        #region Fields

        private Enum _checkedWhenEnumValueIs;
        /// <summary>
        /// Members of the enum type of CheckedWhenEnumValueIs, in Enum.GetValues order, refilled
        /// each time that property is set.
        /// </summary>
        private List<Enum> _enumValues = new List<Enum>();

        #endregion Fields

        #region Constructor

        public EnumRadioButton()
        {
            Checked += EnumRadioButton_Checked;
            Unchecked += EnumRadioButton_Unchecked;
        }

        #endregion Constructor

        #region Event Handlers

        /// <summary>
        /// Example: for enum {A, B, C} with CheckedWhenEnumValueIs B, unchecking sets EnumValue to
        /// C.
        /// </summary>
        private void EnumRadioButton_Unchecked(object sender, RoutedEventArgs e)
        {
            EnumValue = GetNextEnum(CheckedWhenEnumValueIs);
        }

        private void EnumRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            EnumValue = CheckedWhenEnumValueIs;
        }

        private static void OnEnumValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var enumRadioButton = (EnumRadioButton)sender;
            enumRadioButton.IsChecked = Equals(enumRadioButton.CheckedWhenEnumValueIs, enumRadioButton.EnumValue);
        }

        #endregion Event Handlers

        #region Private Methods

        /// <summary>
        /// Wraps to the first member after the last one, so C gives A. A value not in the list
        /// gives index 0, and a one-member enum gives back its only member.
        /// </summary>
        private Enum GetNextEnum(Enum value)
        {
            var nextIndex = _enumValues.IndexOf(value) + 1;

            if (nextIndex == _enumValues.Count)
            {
                return _enumValues.First();
            }

            return _enumValues[nextIndex];
        }

        private void CacheEnumValues(Type enumType)
        {
            _enumValues = Enum.GetValues(enumType)
                              .Cast<Enum>()
                              .ToList();
        }

        #endregion Private Methods

        #region Properties

        /// <summary>
        /// Must not be null, since the setter calls GetType on it to cache that enum's members.
        /// </summary>
        public Enum CheckedWhenEnumValueIs
        {
            get { return _checkedWhenEnumValueIs; }
            set
            {
                _checkedWhenEnumValueIs = value;
                CacheEnumValues(_checkedWhenEnumValueIs.GetType());
            }
        }

        public Enum EnumValue
        {
            get { return (Enum)GetValue(EnumValueProperty); }
            set { SetValue(EnumValueProperty, value); }
        }

        public static readonly DependencyProperty EnumValueProperty =
            DependencyProperty.Register("EnumValue", typeof(Enum), typeof(EnumRadioButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEnumValueChanged));

        #endregion Properties
    }
}
