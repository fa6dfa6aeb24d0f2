/*
 * Opens the user manual through a single Launch call.
 */
namespace Talrarel.KorDss.Common.Services
{
    public interface IUserManualLauncher
    {
        void Launch();
    }
}
