/*
 * Describes a request that starts or stops a firmware code upload: target address, code version,
 * PCB serial bytes, an upload type and a fixed header text. The abstract base stores the fields.
 * Each of the three internal subclasses only fixes the type to Boot, App or StopUpload, so callers
 * pick the action by picking the class.
 */
namespace Talrarel.ElroLin.Communication.DataStructures
{
    public abstract class InitiateCodeUploadData
    {
        public enum InitiateCodeUploadType
        {
            Boot = 0x00,
            App = 0x01,
            StopUpload = 0xFF
        }

        /// <summary>
        /// A 17-character header, including two trailing spaces, shared by every instance and
        /// exposed through Header.
        /// </summary>
        private const string _header = "TALRAREL UPDATE  ";
        protected InitiateCodeUploadData(uint address, CodeVersion version, byte[] pcbSerialNumber, InitiateCodeUploadType uploadType)
        {
            Address = address;
            Version = version;
            PcbSerialNumber = pcbSerialNumber;
            UploadType = uploadType;
        }

        internal string Header
        {
            get { return _header; }
        }

        internal uint Address { get; private set; }
        internal CodeVersion Version { get; private set; }
        /// <summary>
        /// The caller's array is stored as passed, so later changes to it are visible here.
        /// </summary>
        internal byte[] PcbSerialNumber { get; private set; }
        internal InitiateCodeUploadType UploadType { get; private set; }
    }

    internal class StartAppUpload : InitiateCodeUploadData
    {
        internal StartAppUpload(uint address, CodeVersion version, byte[] pcbSerialNumber)
            : base(address, version, pcbSerialNumber, InitiateCodeUploadType.App)
        {
        }
    }

    internal class StartBootUpload : InitiateCodeUploadData
    {
        internal StartBootUpload(uint address, CodeVersion version, byte[] pcbSerialNumber)
            : base(address, version, pcbSerialNumber, InitiateCodeUploadType.Boot)
        {
        }
    }

    /// <summary>
    /// Stopping still carries the address, version and serial, exactly like the two start requests.
    /// </summary>
    internal class StopUpload : InitiateCodeUploadData
    {
        internal StopUpload(uint address, CodeVersion version, byte[] pcbSerialNumber)
            : base(address, version, pcbSerialNumber, InitiateCodeUploadType.StopUpload)
        {
        }
    }
}
