namespace Talrarel.ElroLin.Communication.Enums {
    /// <summary>
    /// Zero means OK and errors are negative; Unknown is 0xFF, positive, to stay apart from them.
    /// </summary>
    public enum SdCardStatusType {
        /// <summary>
        /// OK The disk had an error, but recovered 
        /// </summary>
        OK = 0,

        /// <summary>
        /// The disk has been removed 
        /// </summary>
        DiskRemoved = -1,

        /// <summary>
        /// The disk had an IO Error 
        /// </summary>
        DiskIOError = -2,

        /// <summary>
        ///  If boot sector is corrupted, format the disk 
        /// </summary>
        InvalidBootsec = -10,

        /// <summary>
        /// If the root directory is corrupted, format the disk 
        /// </summary>
        InvalidDir = -11,

        /// <summary>
        /// If the FAT is corrupted, format the disk 
        /// </summary>
        InvalidFAT = -12,

        /// <summary>
        /// partition table is corrupted -> given disk is not a TALRAREL disk 
        /// </summary>
        InvalidPAR = -13,

        /// <summary>
        /// This disk is FAT32, but we are expecting it to be FAT16 
        /// </summary>
        FAT32 = -19,

        /// <summary>
        /// This directory is already full, return an error if the user tries to add a file 
        /// </summary>
        DirFull = -20,

        /// <summary>
        /// Disk is full out of free space, return an error if the user tries to add a file 
        /// </summary>
        DiskFull = -21,

        /// <summary>
        /// Disk is write protected 
        /// </summary>
        DiskWP = -22,

        /// <summary>
        /// An attempt to create an existing file 
        /// </summary>
        FileExist = -23,

        /// <summary>
        /// Open operation with a non-existent file 
        /// </summary>
        FileNotExist = -24,

        /// <summary>
        /// Write-protect code separate from DiskWP, which is -22.
        /// </summary>
        DiskWP2 = -25,

        /// <summary>
        /// mempool may be empty 
        /// </summary>
        OutOfMem = -100,

        /// <summary>
        /// Unknown is 0xFF, never produced by a negative error code.
        /// </summary>
        Unknown = 0xFF
    }
}
