/* Stand-in for kernel32.dll under Mono: Sleep, the one kernel32 function the program calls. */
#include <time.h>

void Sleep(int ms)
{
    struct timespec t = { ms / 1000, ms % 1000 * 1000000L };
    while (nanosleep(&t, &t)) ;
}
