/* Stand-in for the entry points of Windows' user32.dll and gdi32.dll that TORDATOR imports.
 * There is no Windows here: the window style and the window region are left to Mono's own
 * window, and these calls only answer as Windows would on success. TORDATOR.exe.config maps
 * user32.dll and gdi32.dll to this library. */

static int regions;

/* SetWindowLong(hWnd, nIndex, dwNewLong): returns the previous value, here 0. */
int SetWindowLong(void *hwnd, int index, unsigned int value)
{
    return 0;
}

/* CreateRoundRectRgn: returns a new region handle, never 0. */
int CreateRoundRectRgn(int left, int top, int right, int bottom, int width, int height)
{
    return ++regions;
}

/* SetWindowRgn(hWnd, hRgn, bRedraw): nonzero on success. */
int SetWindowRgn(void *hwnd, int region, int redraw)
{
    return 1;
}
