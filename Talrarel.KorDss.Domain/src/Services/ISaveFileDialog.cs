/*
 * Wraps a save-file dialog. Settings are placed in properties before ShowDialog, whose nullable
 * bool allows three outcomes.
 */
namespace Talrarel.KorDss.Domain.Services
{
    public interface ISaveFileDialog
    {
        string InitialDirectory { get; set; }
        bool AddExtension { get; set; }
        bool CheckPathExists { get; set; }
        string DefaultExt { get; set; }
        string Filter { get; set; }
        bool OverwritePrompt { get; set; }
        string FileName { get; set; }

        System.Nullable<bool> ShowDialog();
    }
}
