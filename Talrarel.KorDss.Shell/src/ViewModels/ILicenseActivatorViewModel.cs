/*
 * Declares a Prism navigation-aware view model with an editable new licence key, read-only
 * fingerprint and mode strings, and close and apply commands.
 */
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Regions;

namespace Talrarel.KorDss.Shell.ViewModels
{
    public interface ILicenseActivatorViewModel : INavigationAware
    {
        string NewLicenseKeyText { get; set; }

        string FingerprintValue { get; }

        string LicenseModeStr { get; }

        ICommand CloseDataSelectionWindowDialog { get; }

        ICommand ApplyDataSelectionWindowDialog { get; }
    }
}
