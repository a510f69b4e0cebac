/*
 * Declares P/Invoke signatures for three Win32 functions: SetWindowLong, CreateRoundRectRgn and
 * SetWindowRgn. Region handles are passed as int.
 */
using System;
using System.Runtime.InteropServices;

namespace TORDATOR
{
    /// <summary>
    /// user32.dll 的窗口函数
    /// </summary>
    public static class User32dll
    {
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, uint dwNewLong);
    }

    /// <summary>
    /// gdi32.dll 的区域函数
    /// </summary>
    public static class GDI32dll
    {
        [DllImport("gdi32.dll")]
        public static extern int CreateRoundRectRgn(int x1, int y1, int x2, int y2, int cx, int cy);

        /// <summary>
        /// Imported from user32.dll although it is grouped with the gdi32 region function. Its hRgn
        /// takes the value that CreateRoundRectRgn returns.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowRgn(IntPtr hWnd, int hRgn, bool bRedraw);
    }
}
