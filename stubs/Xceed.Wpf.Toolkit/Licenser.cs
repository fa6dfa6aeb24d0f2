// Stand-in for Xceed.Wpf.Toolkit.Licenser: holds the licence key that a program registers with the
// toolkit. The stand-in checks no key.
namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// The toolkit's licence registration.
    /// </summary>
    public static class Licenser
    {
        /// <summary>
        /// The registered licence key.
        /// </summary>
        public static string LicenseKey { get; set; }
    }
}
