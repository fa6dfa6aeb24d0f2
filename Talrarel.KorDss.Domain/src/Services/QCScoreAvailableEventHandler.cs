/*
 * Handler type receiving a list of device map information for QC scores.
 */
namespace Talrarel.KorDss.Domain.Services
{
    using System.Collections.Generic;
    using Talrarel.KorDss.Domain.Models;

    public delegate void QCScoreAvailableEventHandler(List<DeviceMapInformation> qcScoreCollection);
}
