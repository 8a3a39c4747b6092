/*
 * Wraps user32 calls that read another window through its handle. They return its client area as a
 * Rectangle and its title text, and convert a point from client to screen coordinates.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace VeltaLor.Tools
{
    /// <summary>
    /// user32 calls on the MT4 chart window
    /// </summary>
    public static class Win32Functions
    {
        /// <summary>
        /// The field order and the four ints must match the native RECT, because the marshaller
        /// fills this struct by layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll", EntryPoint = "GetClientRect")]
        private static extern bool NativeGetClientRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32.dll", EntryPoint = "ClientToScreen")]
        private static extern bool NativeClientToScreen(IntPtr hWnd, ref Point point);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int count);

        [DllImport("user32.dll")]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        public static Rectangle GetClientRect(IntPtr handle)
        {
            RECT rect;
            NativeGetClientRect(handle, out rect);
            // GetClientRect reports left and top as 0, so Right and Bottom are the width and
            // height; a client area of 800 by 600 becomes a Rectangle at 0,0 of that size.
            return Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
        }

        public static string GetWindowTitle(IntPtr handle)
        {
            // Capacity is the title length plus one for the terminating null that GetWindowText
            // writes, so a 12-character title needs 13.
            StringBuilder title = new StringBuilder(GetWindowTextLength(handle) + 1);
            GetWindowText(handle, title, title.Capacity);
            return title.ToString();
        }

        public static void ClientToScreen(IntPtr handle, ref Point point)
        {
            // System.Drawing.Point has the same two-int layout as the native POINT. The point is
            // converted in place and holds screen coordinates on return.
            NativeClientToScreen(handle, ref point);
        }
    }
}
