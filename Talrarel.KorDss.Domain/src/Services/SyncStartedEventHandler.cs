/*
 * Handler type receiving the connected handheld and its cached file list.
 */
namespace Talrarel.KorDss.Domain.Services
{
    using System.Collections.Generic;

    using Talrarel.ElroLin;
    public delegate void SyncStartedEventHandler(IHandheld connectedDevice, List<string> cachedFileListOnConnectedDevice);
}
