/*
 * Stand-in for the Windows DLLs (user32, ole32, kernel32) that the project's files import with DllImport.
 * Mono loads it in their place through the <dllmap> of each assembly's .config. There is no
 * Win32 window manager here: a window handle is the X window that Mono's X11 driver made, and a
 * device context is a libgdiplus graphics on that window, the form Mono's Graphics.FromHdc reads.
 * Win32 messages and native scroll bars don't exist, so PostMessage and GetScrollInfo answer as
 * Windows does for a window it can't reach.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <stddef.h>

typedef void *(*XOpenDisplayFn)(const char *);
typedef int (*XFlushFn)(void *);
typedef void *(*XSetErrorHandlerFn)(int (*)(void *, void *));
typedef int (*GdipCreateFromXDrawableFn)(unsigned long, void *, void **);
typedef int (*GdipDeleteGraphicsFn)(void *);

static void *s_pDisplay = NULL;
static XFlushFn s_fnXFlush = NULL;
static GdipCreateFromXDrawableFn s_fnCreateFromXDrawable = NULL;
static GdipDeleteGraphicsFn s_fnDeleteGraphics = NULL;

/* An X error (a window already gone) makes the call fail instead of ending the process. */
static int IgnoreXError(void *pDisplay, void *pEvent)
{
    return 0;
}

/* Opens the X display and the two libraries once; false when there is no display. */
static int OpenDisplay(void)
{
    if (s_pDisplay != NULL)
        return 1;
    void *hX11 = dlopen("libX11.so.6", RTLD_NOW | RTLD_GLOBAL);
    void *hGdip = dlopen("libgdiplus.so.0", RTLD_NOW | RTLD_GLOBAL);
    if (hX11 == NULL || hGdip == NULL)
        return 0;
    XOpenDisplayFn fnOpen = (XOpenDisplayFn)dlsym(hX11, "XOpenDisplay");
    XSetErrorHandlerFn fnSetErrorHandler = (XSetErrorHandlerFn)dlsym(hX11, "XSetErrorHandler");
    s_fnXFlush = (XFlushFn)dlsym(hX11, "XFlush");
    s_fnCreateFromXDrawable = (GdipCreateFromXDrawableFn)dlsym(hGdip, "GdipCreateFromXDrawable_linux");
    s_fnDeleteGraphics = (GdipDeleteGraphicsFn)dlsym(hGdip, "GdipDeleteGraphics");
    if (fnOpen == NULL || fnSetErrorHandler == NULL || s_fnXFlush == NULL || s_fnCreateFromXDrawable == NULL || s_fnDeleteGraphics == NULL)
        return 0;
    fnSetErrorHandler(IgnoreXError);
    s_pDisplay = fnOpen(NULL);
    return s_pDisplay != NULL;
}

/* user32 GetWindowDC: a graphics covering the window, NULL when there is none. */
intptr_t GetWindowDC(intptr_t hWnd)
{
    void *pGraphics = NULL;
    if (hWnd == 0 || !OpenDisplay())
        return 0;
    if (s_fnCreateFromXDrawable((unsigned long)hWnd, s_pDisplay, &pGraphics) != 0)
        return 0;
    return (intptr_t)pGraphics;
}

/* user32 ReleaseDC: frees the graphics and sends what was drawn; 1 when it was released. */
int ReleaseDC(intptr_t hWnd, intptr_t hDC)
{
    if (hDC == 0 || s_pDisplay == NULL)
        return 0;
    s_fnDeleteGraphics((void *)hDC);
    s_fnXFlush(s_pDisplay);
    return 1;
}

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

/* ole32 CoUninitialize: COM is never initialised here, so there is nothing to release. */
void CoUninitialize(void)
{
}

/* kernel32 semaphores: a count guarded by a mutex, with a condition to wait on. */
#include <pthread.h>
#include <stdlib.h>
#include <errno.h>
#include <time.h>

typedef struct
{
    pthread_mutex_t oLock;
    pthread_cond_t oSignal;
    int nCount;
    int nMaximum;
} StandInSemaphore;

/* kernel32 CreateSemaphoreW: an unnamed semaphore; NULL when the counts are invalid. */
intptr_t CreateSemaphoreW(void *pAttributes, int nInitialCount, int nMaximumCount, const void *pName)
{
    if (nMaximumCount <= 0 || nInitialCount < 0 || nInitialCount > nMaximumCount)
        return 0;
    StandInSemaphore *pSemaphore = (StandInSemaphore *)calloc(1, sizeof(StandInSemaphore));
    if (pSemaphore == NULL)
        return 0;
    pthread_mutex_init(&pSemaphore->oLock, NULL);
    pthread_cond_init(&pSemaphore->oSignal, NULL);
    pSemaphore->nCount = nInitialCount;
    pSemaphore->nMaximum = nMaximumCount;
    return (intptr_t)pSemaphore;
}

/* kernel32 WaitForSingleObject: 0 once the count was taken, 0x102 (WAIT_TIMEOUT) when the time
   ran out, 0xFFFFFFFF (WAIT_FAILED) for no handle. 0xFFFFFFFF milliseconds waits forever. */
unsigned int WaitForSingleObject(intptr_t hHandle, unsigned int nMilliseconds)
{
    StandInSemaphore *pSemaphore = (StandInSemaphore *)hHandle;
    if (pSemaphore == NULL)
        return 0xFFFFFFFFu;
    struct timespec oDeadline;
    clock_gettime(CLOCK_REALTIME, &oDeadline);
    oDeadline.tv_sec += nMilliseconds / 1000;
    oDeadline.tv_nsec += (long)(nMilliseconds % 1000) * 1000000L;
    if (oDeadline.tv_nsec >= 1000000000L)
    {
        oDeadline.tv_sec++;
        oDeadline.tv_nsec -= 1000000000L;
    }
    unsigned int nResult = 0;
    pthread_mutex_lock(&pSemaphore->oLock);
    while (pSemaphore->nCount == 0)
    {
        if (nMilliseconds == 0xFFFFFFFFu)
            pthread_cond_wait(&pSemaphore->oSignal, &pSemaphore->oLock);
        else if (nMilliseconds == 0 || pthread_cond_timedwait(&pSemaphore->oSignal, &pSemaphore->oLock, &oDeadline) == ETIMEDOUT)
        {
            nResult = 0x102;
            break;
        }
    }
    if (nResult == 0)
        pSemaphore->nCount--;
    pthread_mutex_unlock(&pSemaphore->oLock);
    return nResult;
}

/* kernel32 ReleaseSemaphore: adds to the count; fails (0) past the maximum. */
int ReleaseSemaphore(intptr_t hSemaphore, int nReleaseCount, int *pPreviousCount)
{
    StandInSemaphore *pSemaphore = (StandInSemaphore *)hSemaphore;
    if (pSemaphore == NULL || nReleaseCount <= 0)
        return 0;
    pthread_mutex_lock(&pSemaphore->oLock);
    int nPrevious = pSemaphore->nCount;
    int bDone = nPrevious + nReleaseCount <= pSemaphore->nMaximum;
    if (bDone)
    {
        pSemaphore->nCount += nReleaseCount;
        pthread_cond_broadcast(&pSemaphore->oSignal);
    }
    pthread_mutex_unlock(&pSemaphore->oLock);
    if (bDone && pPreviousCount != NULL)
        *pPreviousCount = nPrevious;
    return bDone;
}
