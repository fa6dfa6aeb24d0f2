namespace Talrarel.Common.Enums
{
    public enum DucerMounting
    {
        Moving = 0x00,
        Fixed = 0x01,
        /// <summary>
        /// Value 0xFF marks an unknown mounting, apart from the two real states.
        /// </summary>
        Unkown = 0xFF 
    }
}
