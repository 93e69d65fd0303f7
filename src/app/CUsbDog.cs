/*
 * Declares native entry points from Communication.dll and user32.dll, plus Win32 message
 * constants.
 */
namespace ObveZa.app
{
    using System;
    using System.Runtime.InteropServices;

    internal class CUsbDog
    {
        public const int HTCAPTION = 2;
        /// <summary>
        /// Combined with HTCAPTION in WM_SYSCOMMAND after ReleaseCapture, this asks Windows to
        /// start moving a window as if its caption were dragged.
        /// </summary>
        public const int SC_MOVE = 0xf010;
        public const int WM_SYSCOMMAND = 0x112;

        [DllImport("Communication.dll", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi)]
        public static extern int NTFindFirst(string NTCode);
        [DllImport("Communication.dll", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi)]
        public static extern int NTLogin(string NTpassword);
        [DllImport("Communication.dll", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi)]
        public static extern int NTLogout();
        [DllImport("Communication.dll", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi)]
        public static extern int NTRead(int address, int Length, byte[] pBuffer);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
    }
}
