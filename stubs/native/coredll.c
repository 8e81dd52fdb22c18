/* Stand-in for coredll.dll, the device's operating system library; only what the programs call:
 * registered window messages, and the posting of messages to a window. A window hands its window
 * procedure over with SetWindowLong(hwnd, GWL_WNDPROC, proc) (the MessageWindow stand-in does);
 * PostMessage calls that procedure, which queues the message for the window's own thread. */
#include <stdint.h>
#include <string.h>

#define FIRST_REGISTERED_MESSAGE 0xC000
#define MAX_NAMES   64
#define MAX_NAME    64
#define MAX_WINDOWS 64
#define GWL_WNDPROC (-4)

typedef intptr_t (*wndproc_t)(void *hwnd, int32_t msg, intptr_t wParam, intptr_t lParam);

static char names[MAX_NAMES][MAX_NAME];
static int name_count;
static struct { void *hwnd; wndproc_t proc; } windows[MAX_WINDOWS];
static int window_count;

/* The same number for the same name, every time; 0 when the table is full. */
uint32_t RegisterWindowMessage(const char *name)
{
    int i;
    for (i = 0; i < name_count; i++)
        if (strncmp(names[i], name, MAX_NAME - 1) == 0)
            return FIRST_REGISTERED_MESSAGE + i;
    if (name_count == MAX_NAMES)
        return 0;
    strncpy(names[name_count], name, MAX_NAME - 1);
    return FIRST_REGISTERED_MESSAGE + name_count++;
}

/* Only GWL_WNDPROC is kept; answers the window's previous procedure. */
intptr_t SetWindowLong(void *hwnd, int32_t index, wndproc_t proc)
{
    int i;
    wndproc_t old;
    if (index != GWL_WNDPROC)
        return 0;
    for (i = 0; i < window_count && windows[i].hwnd != hwnd; i++)
        ;
    if (i == MAX_WINDOWS)
        return 0;
    if (i == window_count)
        window_count++;
    old = windows[i].hwnd == hwnd ? windows[i].proc : 0;
    windows[i].hwnd = hwnd;
    windows[i].proc = proc;
    return (intptr_t)old;
}

/* Non-zero when the window is known and the message was handed to it. */
int32_t PostMessage(void *hwnd, uint32_t msg, intptr_t wParam, intptr_t lParam)
{
    int i;
    for (i = 0; i < window_count; i++)
        if (windows[i].hwnd == hwnd && windows[i].proc) {
            windows[i].proc(hwnd, (int32_t)msg, wParam, lParam);
            return 1;
        }
    return 0;
}
