/* Stand-in for Windows' User32.dll: only SetForegroundWindow, which dbLoader.FormInVordergrund
   imports. Built into libUser32.so beside Animeverwalter.exe, where Mono looks for "User32.dll".
   Under Mono a window handle is an X window: the stand-in raises its top-level window. */
#include <X11/Xlib.h>

static int ignore(Display *display, XErrorEvent *error)
{
    return 0;
}

long SetForegroundWindow(int hwnd)
{
    Display *display = XOpenDisplay(NULL);
    Window window = (Window)hwnd, root, parent, *children;
    unsigned int count;
    int (*handler)(Display *, XErrorEvent *);
    int found = 0;

    if (display == NULL)
        return 0;
    handler = XSetErrorHandler(ignore);
    /* The top-level window is the one whose parent is the root window. */
    while (hwnd != 0 && XQueryTree(display, window, &root, &parent, &children, &count))
    {
        if (children != NULL)
            XFree(children);
        if (parent == root)
        {
            XRaiseWindow(display, window);
            found = 1;
            break;
        }
        window = parent;
    }
    XSync(display, False);
    XSetErrorHandler(handler);
    XCloseDisplay(display);
    return found;
}
