/*
 * Holds a flag that says whether device attachment polling is enabled. It starts as true and
 * changes only through SetIsPollingEnabled.
 */
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.KorDss.Shell.Services
{
    public class DeviceAttachmentPollStateProvider : IDeviceAttachmentPollStateProvider
    {
        public DeviceAttachmentPollStateProvider()
        {
            IsPollingEnabled = true;
        }


        public void SetIsPollingEnabled(bool isEnabled)
        {
            IsPollingEnabled = isEnabled;
        }


        public bool IsPollingEnabled { get; private set; }
    }
}
