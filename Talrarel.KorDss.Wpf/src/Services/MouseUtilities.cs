/*
 * Reads the cursor's screen position into a Win32Point, then PointFromScreen converts it into
 * coordinates relative to the given visual.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Media;

namespace Talrarel.KorDss.Wpf.Services
{
   public class MouseUtilities
   {
      public static Point GetMousePosition(Visual relativeTo)
      {
         var mouse = new Win32Point();
         SafeNativeMethods.GetCursorPos(ref mouse);
         return relativeTo.PointFromScreen(new Point(mouse.X, mouse.Y));
      }

      /// <summary>
      /// Sequential layout keeps X then Y as two 32-bit integers for the native call.
      /// </summary>
      [StructLayout(LayoutKind.Sequential)]
      public struct Win32Point
      {
         public Int32 X;
         public Int32 Y;
      };
   }
}
