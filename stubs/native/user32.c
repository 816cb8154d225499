/* Stand-in for user32.dll under Mono: the calls of frmReadCardID (removing the close item of the
   system menu) and frmSwtichVersion (the window class style). Windows here have no Win32 system
   menu, so GetSystemMenu finds none and the menu calls do nothing; class longs are kept per window
   and index, the last 64 of them. */
#include <stdint.h>

void *GetSystemMenu(void *hwnd, int reset) { return 0; }
intptr_t GetMenuItemCount(void *menu) { return -1; }
intptr_t RemoveMenu(void *menu, int position, int flags) { return 0; }
intptr_t DrawMenuBar(void *hwnd) { return 0; }

static struct { void *hwnd; int index, value; } longs[64];
static int count;

static int *classlong(void *hwnd, int index)
{
    int i;
    for (i = 0; i < 64; i++)
        if (longs[i].hwnd == hwnd && longs[i].index == index) return &longs[i].value;
    i = count++ % 64;
    longs[i].hwnd = hwnd;
    longs[i].index = index;
    longs[i].value = 0;
    return &longs[i].value;
}

int GetClassLong(void *hwnd, int index) { return *classlong(hwnd, index); }

int SetClassLong(void *hwnd, int index, int value)
{
    int *v = classlong(hwnd, index), old = *v;
    *v = value;
    return old;
}
