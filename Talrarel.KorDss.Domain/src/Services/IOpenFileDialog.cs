/*
 * Wraps an open-file dialog. FileName holds a single choice, and FileNames holds the choices when
 * Multiselect is on.
 */
namespace Talrarel.KorDss.Domain.Services
{
    public interface IOpenFileDialog
    {
        System.Nullable<bool> ShowDialog();

        string Filter { get; set; }
        string FileName { get; }
        string[] FileNames { get; }
        bool Multiselect { get; set; }
    }
}
