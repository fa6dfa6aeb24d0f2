namespace Talrarel.KorDss.Shell.Helpers
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Win32 RECT: left, top, right and bottom edges as four ints.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
