namespace Talrarel.KorDss.Domain.Enums
{
    public enum PhBufferType
    {
        /// <summary>
        /// Default value of the type is US.
        /// </summary>
        US = 0,
        Nist = 1,
    }
}
