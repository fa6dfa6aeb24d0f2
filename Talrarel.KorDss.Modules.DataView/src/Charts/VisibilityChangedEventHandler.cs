/*
 * Declares a parameterless void delegate, VisibilityChangedEventHandler, for callbacks that carry
 * no data.
 */
namespace Talrarel.KorDss.Modules.DataView.Charts
{
    public delegate void VisibilityChangedEventHandler();
}
