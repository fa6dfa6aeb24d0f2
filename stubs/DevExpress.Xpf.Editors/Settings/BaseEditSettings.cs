// Stand-in for DevExpress.Xpf.Editors.Settings.BaseEditSettings: how a grid column edits and shows
// its cells.
namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>
    /// The base of a column's editor settings.
    /// </summary>
    public abstract class BaseEditSettings
    {
    }
}
