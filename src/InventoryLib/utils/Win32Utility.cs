using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace InventoryLib.utils
{
    public static class Win32Utility
    {
        private const int EM_SETCUEBANNER = 0x1501;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

        /// <summary>
        /// The grey hint a text box shows while it is empty.
        /// </summary>
        public static void SetCueText(TextBox box, string text)
        {
            SendMessage(box.Handle, EM_SETCUEBANNER, IntPtr.Zero, text);
        }
    }
}
