namespace Talrarel.KorDss.Domain.Enums
{
    public enum PhBufferType
    {
        /// <summary>
        /// USA buffers. The same value as US.
        /// </summary>
        Usa = US,

        /// <summary>
        /// Default value of the type is US.
        /// </summary>
        US = 0,
        Nist = 1,

        /// <summary>
        /// Classic buffers, the standard other than USA. The same value as Nist.
        /// </summary>
        Classic = Nist
    }
}
