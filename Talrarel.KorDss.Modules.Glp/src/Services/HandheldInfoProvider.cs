/*
 * Builds a HandheldInfo from a connected device by combining its route entry for the handheld with
 * the date format the device reports.
 */
#region Using Directives

using System.Linq;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Services;

#endregion

namespace Talrarel.KorDss.Modules.Glp.Services
{
    internal class HandheldInfoProvider : IHandheldInfoProvider
    {
        #region IHandheldInfoProvider Members

        public HandheldInfo GetHandheldInfo(IHandheld connectedDevice)
        {
            // The route lookup runs before the device is asked for its date format; if it fails,
            // the date format is never requested.
            var deviceInfo = GetDeviceInfo(connectedDevice);
            var dateTimeFormat = DateTimeFormat(connectedDevice);
            var handheldInfo =
                new HandheldInfo(deviceInfo.MfgSerialNumber, deviceInfo.FirmwareVersion, dateTimeFormat.ToDateFormatString());
            return handheldInfo;
        }

        private Talrarel.Common.Utilities.DeviceInfo GetDeviceInfo(IHandheld connectedDevice)
        {
            // First throws InvalidOperationException when no route entry has a handheld device
            // type. The first handheld entry wins when there are several.
            return connectedDevice.CurrentRouteInfo.First(p => Talrarel.Common.Utilities.TypeOfDevice.IsHandheld(p.DeviceInfo.DeviceType)).DeviceInfo;
        }

        private ElroLin.Communication.Commands.DateType DateTimeFormat(IHandheld connectedDevice)
        {
            return connectedDevice.GetDateFormat();
        }

        #endregion
    }
}
