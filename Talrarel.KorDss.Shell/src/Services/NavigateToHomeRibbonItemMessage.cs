/*
 * Carries no data; its type alone distinguishes it.
 */
namespace Talrarel.KorDss.Shell.Services
{
    public class NavigateToHomeRibbonItemMessage
    {
    }
}
