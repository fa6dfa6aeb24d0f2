/*
 * Returns one update URL as a plain string rather than a Uri.
 */
namespace Talrarel.KorDss.Shell.Files.Paths
{
    public interface IUpdateUrlChooser
    {
        string GetAvailableUpdateUrl();
    }
}
