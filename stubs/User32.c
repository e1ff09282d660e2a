/* Stand-in for Windows' User32.dll: only SetForegroundWindow, which dbLoader.FormInVordergrund
   imports. Built into libUser32.so beside Animeverwalter.exe, where Mono looks for "User32.dll".
   There is no window manager to ask here, so it only reports success for a window handle. */
long SetForegroundWindow(int hwnd)
{
    return hwnd != 0;
}
