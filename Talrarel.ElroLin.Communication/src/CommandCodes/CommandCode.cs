namespace Talrarel.ElroLin.Communication.CommandCodes
{
    /// <summary>
    /// The CommandCode base that describes all of the common properties
    /// that every ELROLIN CommandCode must have.
    /// </summary>
    public class CommandCode
    {
        /// <summary>
        /// Every command code is identified by three values: the method, the one-byte variable
        /// code, and the 16-bit device or measurement number. Two codes sharing all three request
        /// the same thing from the meter.
        /// </summary>
        internal CommandCode(MethodCode methodCode, byte variable, ushort deviceOrMeasurement, DeviceIndexCode index = DeviceIndexCode.Default, StatusCode status = StatusCode.Ok)
        {
            Variable = variable;
            DeviceOrMeasurement = deviceOrMeasurement;
            Method = methodCode;
            DeviceIndex = index;
            Status = status;
        }

        /// <summary>
        /// The device's status
        /// </summary>
        public StatusCode Status { get; private set; }

        /// <summary>
        /// Status reported alongside a command code. Ok is 0, so a default-initialised value reads
        /// as Ok.
        /// </summary>
        public enum StatusCode
        {
            Ok = 0,
            Dirty = 1,
        }

        /// <summary>
        /// The method specified in the command code. ie. "get" or "set" or "NAK"
        /// </summary>
        public MethodCode Method { get; private set; }

        /// <summary>
        /// The numeric values are the ones carried in the command code, so existing members must
        /// keep their numbers.
        /// </summary>
        public enum MethodCode
        {
            Ack = 0,
            Nak = 1,
            Get = 2,
            Set = 3,
            Kick = 4,
        }

        /// <summary>
        /// The device index specified in the command code.
        /// </summary>
        public DeviceIndexCode DeviceIndex { get; private set; }
        
        /// <summary>
        /// Default (0) is the only index defined, and the constructor uses it unless a caller
        /// passes another.
        /// </summary>
        public enum DeviceIndexCode
        {
            Default = 0,
        }

        /// <summary>
        /// The device or measurement code specified in the command code.
        /// </summary>
        public ushort DeviceOrMeasurement { get; private set; }

        /// <summary>
        /// The variable code - the second 8 bits.
        /// </summary>
        public byte Variable { get; private set; }
    }
}
