/*
 * Declares four user32.dll entry points for P/Invoke, used to show, bring forward or find a
 * top-level window and to send it a message; only FindWindow marshals its strings as Unicode.
 */
using System;
using System.Runtime.InteropServices;

namespace GuiEdit
{
    /// <summary>
    /// user32.dll の呼び出し
    /// </summary>
    public class Win32API
    {
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);
    }
}
