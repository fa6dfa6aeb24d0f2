// Stand-in for Fluent.DismissPopupMode: when a dismiss-popup request closes a popup.
namespace Fluent
{
    /// <summary>
    /// When a dismiss-popup request closes the popup it reaches.
    /// </summary>
    public enum DismissPopupMode
    {
        /// <summary>
        /// Always.
        /// </summary>
        Always
    }
}
