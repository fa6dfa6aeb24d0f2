namespace Talrarel.KorDss.Shell.Helpers
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Win32 WINDOWPLACEMENT read and written by GetWindowPlacement and SetWindowPlacement.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPLACEMENT
    {
        public int length;
        public int flags;
        public int showCmd;
        public POINT minPosition;
        public POINT maxPosition;
        public RECT normalPosition;
    }
}
