/* Stand-in for the door controller hardware's serial line: the modem lines of the device's pty.
   Mono's SerialPort reads and sets DTR/RTS (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC), which a pty
   refuses with ENOTTY; this LD_PRELOAD library answers them from one stored word instead.
   gcc -shared -fPIC -o libttyshim.so ttyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY) {
        if (req == TIOCMGET) { *(int *)arg = lines; return 0; }
        if (req == TIOCMSET) { lines = *(int *)arg; return 0; }
        if (req == TIOCMBIS) { lines |= *(int *)arg; return 0; }
        if (req == TIOCMBIC) { lines &= ~*(int *)arg; return 0; }
    }
    return r;
}
