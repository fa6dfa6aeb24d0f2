/*
 * Declares the wizard's bindable state: language options and selection, premium mode, auto-update
 * and utility flags, a WPF Visibility for basic-mode instructions, and the new licence key text. A
 * settable CanGoNext and a ResetSettings call complete the contract.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace Talrarel.KorDss.Shell.ViewModels
{
    public interface IWizardViewModel
    {
        void ResetSettings();

        bool CanGoNext { get; set; }

        List<string> LanguageOptions { get; }

        string SelectedLanguage { get; set; }

        bool EnablePremiumMode { get; set; }

        bool IsAutoUpdateEnabled { get; set; }

        bool EnableUtility { get; set; }

        Visibility BasicModeInstctVis { get; set; }

        string NewLicenseKeyText { get; set; }

        /// <summary>
        /// Tries the entered licence key; the wizard's licence page binds it.
        /// </summary>
        ICommand SetLicenseCmd { get; }
    }
}
