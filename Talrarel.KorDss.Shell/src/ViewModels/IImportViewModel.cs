/*
 * Declares the import view model: three Prism DelegateCommands, one per import kind, each matched
 * by a Can... flag, plus an activity flag, a settable message and an integer progress percentage
 * for binding. OnClose is part of the contract.
 */
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel;

namespace Talrarel.KorDss.Shell.ViewModels
{
    public interface IImportViewModel : INotifyPropertyChanged
    {
        void OnClose();

        DelegateCommand ImportGlpCommand { get; }

        DelegateCommand ImportInstrumentConfigCommand { get; }

        DelegateCommand ImportExoBinaryFileCommand { get; }

        bool IsAnyImportProcessActive { get; }

        bool CanImportGlp { get; }

        bool CanImportInstrumentConfiguration { get; }

        bool CanImportExoBinaryFile { get; }

        bool IsImportExoBinaryFileEnabled { get; }

        string Message { get; set; }

        int ProgressPercentage { get; set; }
    }
}
