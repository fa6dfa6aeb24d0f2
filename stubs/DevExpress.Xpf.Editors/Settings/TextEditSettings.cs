// Stand-in for DevExpress.Xpf.Editors.Settings.TextEditSettings: cells shown and edited as text.
using System.Windows;

namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>
    /// Text cells, wrapped as TextWrapping says.
    /// </summary>
    public class TextEditSettings : BaseEditSettings
    {
        /// <summary>
        /// How long cell text wraps.
        /// </summary>
        public TextWrapping TextWrapping { get; set; }
    }
}
