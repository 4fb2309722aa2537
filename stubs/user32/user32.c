/* Stand-in for Windows' user32.dll, built as libuser32.so beside LorveLio.exe so Mono's
   DllImport("user32.dll") finds it. There is no taskbar window here: FindWindow finds
   nothing (0) and ShowWindow reports the window was not visible (0). */
int FindWindow(const char *className, const char *windowText)
{
    return 0;
}

int ShowWindow(int hwnd, int command)
{
    return 0;
}
