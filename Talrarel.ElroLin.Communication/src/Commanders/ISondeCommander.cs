/*
 * Declares address-keyed sonde operations: operating mode, name, battery, logging space, SD card
 * status, faults, clock and file transfer. File transfer mirrors IHandheldCommander's start/next
 * pairs, except that SetFilePutNext takes a raw byte[] instead of a FileChunk. Every setter here
 * returns bool.
 */
using System;
using System.Collections.Generic;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Enums;

namespace Talrarel.ElroLin.Communication.Commanders {
    public interface ISondeCommander {
        bool SetOperatingMode(uint address, OperatingMode sondeOperationMode);
        string GetName(uint address);
        float GetBatteryLifeRemaining(uint address);
        bool SetFileDelete(uint address, string fileName);
        List<IFileInfo> GetFileDirectory(uint address);
        float GetRemainingLoggingSpace(uint address);
        SdCardStatusType GetSDCardStatus(uint address);
        byte[] GetFaults(uint address);
        bool SetFilePutStart(uint address, int fileSize, string fileName);
        bool SetFilePutNext(uint address, byte[] data);
        int GetFileGetStart(uint address, string fileName);
        byte[] GetFileGetNext(uint address, int fileIndex);
        bool SetDateTime(uint address, DateTime newDateTime);
    }
}
