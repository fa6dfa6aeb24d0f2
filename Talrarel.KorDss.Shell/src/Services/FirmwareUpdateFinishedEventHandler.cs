using System;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.KorDss.Shell.Services
{
    /// <summary>
    /// Delegate for the event notifying when firmware update is finished. 
    /// 
    /// This can be used for displaying messages indicating that the update is complete.
    /// </summary>
    public delegate void FirmwareUpdateFinishedEventHandler();
}
