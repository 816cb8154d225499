/* Stand-in for castle1.dll, the video-capture card library: VCAGetDevNum1, the one function the
   program calls, counts the capture devices /dev/video0, /dev/video1 ... present here. */
#include <stdio.h>
#include <unistd.h>

int VCAGetDevNum1(void)
{
    char path[32];
    int n = 0;
    for (;; n++) {
        snprintf(path, sizeof path, "/dev/video%d", n);
        if (access(path, F_OK)) return n;
    }
}
