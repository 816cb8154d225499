/* Stand-in for XCFinger.dll (the serial fingerprint reader) and, built with -DUSB, XCFingerUSB.dll
   (the HID one). The reader is attached when XCFINGER_TEMPLATE is set; a finger lies on it when
   the file that variable names exists, and its content (at most 512 bytes) is that finger's
   template. GenImgV captures the finger (0) or finds none (2); UpcharV hands over the template
   of the last capture and returns its length. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static int opened, length;
static unsigned char template[512];

#ifdef USB
#define HANDLE int h,
int HIDOpen(const char *hidPath)
{
    opened = getenv("XCFINGER_TEMPLATE") != NULL;
    return opened ? 1 : -1;
}

int HIDClose(int h)
{
    opened = 0;
    return 1;
}
#else
#define HANDLE
int XCOpen(int Port, int Baud)
{
    opened = getenv("XCFINGER_TEMPLATE") != NULL;
    return opened ? 1 : -1;
}

int XCClose(void)
{
    opened = 0;
    return 1;
}
#endif

int GenImgV(HANDLE int Times)
{
    FILE *f;
    if (!opened || !(f = fopen(getenv("XCFINGER_TEMPLATE"), "rb"))) return 2;
    length = fread(template, 1, sizeof template, f);
    fclose(f);
    return length > 0 ? 0 : 2;
}

int UpcharV(HANDLE unsigned char *image)
{
    if (!opened || length <= 0) return -1;
    memcpy(image, template, length);
    return length;
}
