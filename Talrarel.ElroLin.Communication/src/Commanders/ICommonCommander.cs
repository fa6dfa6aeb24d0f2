/*
 * Declares operations shared across devices, each taking a uint address first. They cover
 * averaging mode, device info and status, code upload, data-list parameters and list data, and
 * route table entries. Parameters and list data come in plain and Extended forms, and
 * AreExtendedCommandsSupported sits beside them.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.Commanders {
    public interface ICommonCommander {
        bool SetAveragingMode(uint address, AveragingMode averagingMode);
        AveragingMode GetAveragingMode(uint address);
        DeviceDescription GetAllDeviceInfo(uint address);
        StatusCode GetStatusRequest(uint address);
        StatusCode GetStatusRequestThrows(uint address);
        /// <summary>
        /// Code upload is spread over several byte[] setters plus InitiateCodeUpload and
        /// GetMaxDataSize; these signatures fix no call order between them.
        /// </summary>
        bool SetCodeUploadPacket(uint address, byte[] data);
        bool InitiateCodeUpload(uint address, InitiateCodeUploadData data);
        int GetMaxDataSize(uint address);
        bool SetCodeUploadConfigurationExtended(uint address, byte[] data);
        bool SetCodeUpdateUpperAddress(uint address, byte[] data);
        bool SetCodeUploadConfiguration(uint address, byte[] data);
        List<DeviceParamData> GetDataListParametersExtended(uint address);
        List<DeviceParamData> GetDataListParameters(uint address);
        float[] GetListDataExtended(uint address);
        float[] GetListData(uint address);
        bool AreExtendedCommandsSupported(uint address);
        RouteTable GetRouteTableEntry(uint address, ushort entryNumber);
        void FourceRouteTableRebuild(uint address);
    }
}
