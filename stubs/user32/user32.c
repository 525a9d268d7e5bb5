/*
 * Stand-in for user32.dll on Linux (Mono loads it as libuser32.so): only the two calls that
 * FrmLite_MouseDown makes to drag the borderless window. A plain stand-in: nothing here can move
 * a window (there is no Windows window manager), it only answers as the real calls do.
 * Build: gcc -shared -fPIC -o libuser32.so user32.c
 */

typedef int BOOL;

/* [DllImport("user32.dll")] bool ReleaseCapture(): nonzero means success. */
BOOL ReleaseCapture(void)
{
    return 1;
}

/*
 * [DllImport("user32.dll")] bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam):
 * for WM_SYSCOMMAND the real call returns 0 once the message is handled.
 */
BOOL SendMessage(void *hwnd, int wMsg, int wParam, int lParam)
{
    (void)hwnd;
    (void)wMsg;
    (void)wParam;
    (void)lParam;
    return 0;
}
