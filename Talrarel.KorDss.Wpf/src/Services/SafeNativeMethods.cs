namespace Talrarel.KorDss.Wpf.Services
{
    using System;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.InteropServices;
    using System.Security;

    using Microsoft.Win32.SafeHandles;

    /// <summary>
    /// The safe native methods, used for interaction with non-managed resources.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        /// <summary>
        /// Gets the Mouse Pointer
        /// </summary>
        /// <param name="pt">The screen point object</param>
        /// <returns>The x,y point of the mouse pointer</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        public static extern bool GetCursorPos(ref MouseUtilities.Win32Point pt);

        /// <summary>
        /// Converts Screen points to client points
        /// </summary>
        /// <param name="hwnd">The handle to the window</param>
        /// <param name="pt">The Screen point</param>
        /// <returns>The result of whether the operation was a success</returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ScreenToClient")]
        public static extern bool ScreenToClient(IntPtr hwnd, ref MouseUtilities.Win32Point pt);
    }
}
