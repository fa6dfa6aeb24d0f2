namespace Talrarel.Common.Enums
{
    public enum DucerMounting
    {
        Moving = 0x00,
        Fixed = 0x01,
        /// <summary>
        /// Value 0xFF marks an unknown mounting, apart from the two real states.
        /// </summary>
        Unkown = 0xFF,

        /// <summary>
        /// Unknown mounting, the correctly spelt name of Unkown.
        /// </summary>
        Unknown = Unkown,

        /// <summary>
        /// A non-vented transducer.
        /// </summary>
        NonVented = 0x02,

        /// <summary>
        /// A vented transducer.
        /// </summary>
        Vented = 0x03
    }
}
