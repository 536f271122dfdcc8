/* Stand-in for Windows' User32.dll where a program imports it as "User32" (RptMain), found as
 * install/libUser32.so. There are no Windows windows here to bring to the front, so
 * SetForegroundWindow answers 0, as Windows does when the window was not brought forward. */

int SetForegroundWindow(void *hwnd)
{
    (void)hwnd;
    return 0;
}
