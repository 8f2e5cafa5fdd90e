using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms
{
    public static class ControlUtils
    {
        private const int WM_SETREDRAW = 0x000B;

        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// WM_SETREDRAW is a Win32 message; elsewhere (Mono on X11) drawing is not held back.
        /// </summary>
        private static bool CanSetRedraw(Control aControl)
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && aControl.IsHandleCreated;
        }

        /// <summary>
        /// Stops the control and its children from repainting until ResumeDrawing, so that many
        /// changes show at once without flicker.
        /// </summary>
        public static void SuspendDrawing(Control aControl)
        {
            if (CanSetRedraw(aControl)) {
                SendMessage(aControl.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Lets the control repaint again; with aRedraw it is repainted at once, children
        /// included.
        /// </summary>
        public static void ResumeDrawing(Control aControl, bool aRedraw)
        {
            if (CanSetRedraw(aControl)) {
                SendMessage(aControl.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            }
            if (aRedraw) {
                aControl.Refresh();
            }
        }
    }
}
