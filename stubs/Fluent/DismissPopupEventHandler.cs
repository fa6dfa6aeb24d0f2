// Stand-in for Fluent.DismissPopupEventHandler: handles a dismiss-popup request.
namespace Fluent
{
    /// <summary>
    /// Handles a dismiss-popup request.
    /// </summary>
    public delegate void DismissPopupEventHandler(object sender, DismissPopupEventArgs e);
}
