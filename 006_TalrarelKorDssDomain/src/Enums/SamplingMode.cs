namespace Talrarel.KorDss.Domain.Enums
{
    public enum SamplingMode
    {
        /// <summary>
        /// Default value of the type is Automatic.
        /// </summary>
        Automatic = 0,
        Manual = 1,
    }
}
