namespace Talrarel.KorDss.Domain.Enums
{
    public enum SamplingMode
    {
        /// <summary>
        /// Mixed sampling, the mode other than grab samples. The same value as Automatic.
        /// </summary>
        Mixed = Automatic,

        /// <summary>
        /// Default value of the type is Automatic.
        /// </summary>
        Automatic = 0,
        Manual = 1,

        /// <summary>
        /// Grab samples, taken when asked for. The same value as Manual.
        /// </summary>
        Grab = Manual
    }
}
