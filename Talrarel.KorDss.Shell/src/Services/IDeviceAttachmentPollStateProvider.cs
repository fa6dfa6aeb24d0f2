/*
 * Adds a setter that turns polling on or off on top of IPollStateProvider.
 */
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.KorDss.Shell.Services
{
    public interface IDeviceAttachmentPollStateProvider : IPollStateProvider
    {
        void SetIsPollingEnabled(bool isEnabled);
    }
}
