/*
 * Holds an integer X and Y in sequential field order, so the struct can be marshalled as a native
 * pair of ints.
 */
namespace Talrarel.KorDss.Shell.Helpers
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }

    }
}
