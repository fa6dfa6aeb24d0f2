/*
 * Saves and restores a WPF window's position, size and show state as XML. It reads and writes the
 * Win32 WINDOWPLACEMENT structure through user32's GetWindowPlacement and SetWindowPlacement and
 * serializes it with XmlSerializer. The public extension methods take a Window and work on its
 * native handle, so the window needs an HWND first. Restoring ignores empty or unparseable XML.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Xml;
using System.Xml.Serialization;
using Talrarel.KorDss.Shell.Helpers;

namespace Talrarel.KorDss.Shell.Services
{
    public static class ShellWindowPlacementNativeMethods
    {
        [DllImport("user32.dll")]
        private static extern bool SetWindowPlacement(IntPtr hWnd, [In] ref WINDOWPLACEMENT lpwndpl);


        [DllImport("user32.dll")]
        private static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);


        private static readonly Encoding Encoding = new UTF8Encoding();
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(WINDOWPLACEMENT));


        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;


        /// <summary>
        /// Null or empty XML means nothing was saved, so the window keeps its default placement.
        /// </summary>
        private static void SetPlacement(IntPtr windowHandle, string placementXml)
        {
            if (string.IsNullOrEmpty(placementXml))
            {
                return;
            }

            byte[] xmlBytes = Encoding.GetBytes(placementXml);

            try
            {
                WINDOWPLACEMENT placement;
                using (var memoryStream = new MemoryStream(xmlBytes))
                {
                    placement = (WINDOWPLACEMENT) Serializer.Deserialize(memoryStream);
                }

                // The API requires length to equal the structure size, so any stored value is
                // overwritten. Flags are cleared.
                placement.length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
                placement.flags = 0;
                // A saved minimized state (2) is restored as normal (1), so the window never
                // reopens minimized. Every other show command is kept.
                placement.showCmd = (placement.showCmd == SW_SHOWMINIMIZED ? SW_SHOWNORMAL : placement.showCmd);
                // The Boolean result is ignored, so a failed call leaves the window as it was.
                SetWindowPlacement(windowHandle, ref placement);
            }
            catch (InvalidOperationException)
            {
                // Parsing placement XML failed. Fail silently.
            }
            catch (XmlException)
            {
                // Parsing placement XML failed. Fail silently.
            }
        }


        public static void SetPlacement(this Window window, string placementXml)
        {
            // WindowInteropHelper.Handle is IntPtr.Zero until the window's HWND exists, so call
            // this after the source is initialized.
            SetPlacement(new WindowInteropHelper(window).Handle, placementXml);
        }


        public static string GetPlacement(this Window window)
        {
            return GetPlacement(new WindowInteropHelper(window).Handle);
        }


        private static string GetPlacement(IntPtr windowHandle)
        {
            WINDOWPLACEMENT placement;
            GetWindowPlacement(windowHandle, out placement);

            using (var memoryStream = new MemoryStream())
            {
                var xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
                // The placement is serialized as UTF-8 XML, and the bytes are turned back into the
                // string that SetPlacement later parses.
                Serializer.Serialize(xmlTextWriter, placement);
                var xmlBytes = memoryStream.ToArray();
                return Encoding.GetString(xmlBytes);
            }
        }
    }
}
