// Stand-in for DevExpress.Xpf.Core.ThemeManager: keeps the application theme name; nothing is drawn,
// so the theme named is the theme in force.
namespace DevExpress.Xpf.Core
{
    /// <summary>
    /// The theme of the whole application.
    /// </summary>
    public static class ThemeManager
    {
        /// <summary>
        /// The theme asked for.
        /// </summary>
        public static string ApplicationThemeName { get; set; }

        /// <summary>
        /// The theme in force.
        /// </summary>
        public static string ActualApplicationThemeName
        {
            get { return ApplicationThemeName; }
        }
    }
}
