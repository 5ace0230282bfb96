/*
 * Stand-in for the Windows DLLs (user32) that the project's files import with DllImport.
 * Mono loads it in their place through the <dllmap> of each assembly's .config. There is no
 * Win32 window manager here, so the window functions answer as Windows does for a window they
 * cannot reach: no message is posted, no scroll information is read, no device context is given.
 */
#include <stdint.h>

/* user32 PostMessage: the window has no Win32 message queue here, so nothing is posted. */
int PostMessage(intptr_t hWnd, unsigned int nMsg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

/* user32 GetScrollInfo: no native scroll bar to read, the structure is left as it is. */
int GetScrollInfo(intptr_t hWnd, int nBar, void *pScrollInfo)
{
    return 0;
}

/* user32 GetWindowDC: no device context for a window of another toolkit. */
intptr_t GetWindowDC(intptr_t hWnd)
{
    return 0;
}

/* user32 ReleaseDC: nothing was given, nothing is released. */
int ReleaseDC(intptr_t hWnd, intptr_t hDC)
{
    return 0;
}
