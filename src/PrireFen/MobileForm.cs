/*
 * Declares Win32 message constants and user32 bindings for ReleaseCapture and SendMessage; the
 * class keeps no state, so callers combine them directly.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PrireFen
{
    class MobileForm
    {
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

    }
}
