/*
 * Embeds the panel form inside an external chart window through user32 SetParent, along with the
 * order table below it when one exists. Detaching passes a null parent. A chart handle of 0 means
 * there is no chart, and both pinning and unpinning then leave the windows alone.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VeltaLor.Tools
{
    /// <summary>
    /// Makes the panel and the order table children of the MT4 chart window, and back
    /// </summary>
    public static class PinWindowClass
    {
        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        public static void PinWindow(Form form, int chartHandle, int x, int y, int width, int height)
        {
            //no chart window, nothing to pin to
            if (chartHandle == 0) return;

            SetParent(form.Handle, (IntPtr)chartHandle);
            // Once the form is parented, x and y are in the chart's client coordinates, so 0,0 is
            // the chart's top-left corner.
            MoveWindow(form.Handle, x, y, width, height, true);
        }

        public static void PinWindows(frmMainForm mainForm, frmOrderForm orderForm, int chartHandle)
        {
            PinWindow(mainForm, chartHandle, 0, 0, mainForm.Width, mainForm.Height);
            if (orderForm != null)
                PinWindow(orderForm, chartHandle, 0, mainForm.Height, orderForm.Width, orderForm.Height);
        }

        public static void UnPinWindows(frmMainForm mainForm, frmOrderForm orderForm)
        {
            if (mainForm.ChartHandle == 0) return;

            SetParent(mainForm.Handle, IntPtr.Zero);
            if (orderForm != null)
                SetParent(orderForm.Handle, IntPtr.Zero);
        }
    }
}
