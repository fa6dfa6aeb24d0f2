/*
 * Handler type for completed firmware updates, receiving the connected handheld.
 */
using Talrarel.ElroLin;
namespace Talrarel.KorDss.Domain.Services
{
    public delegate void FirmwareUpdateCompleteEventHandler(IHandheld connectedDevice);
}
