/* Stand-in for CastleBZ.dll, the elevator controller SDK: Login, GetQXNum, QueryElevatorQX,
   SetElevatorQX, SetElevatorParam and Logout, the six entries the program calls. Every controller (IP and port)
   keeps its permission records, 32 bytes each; a record set replaces the one with the same card
   (bytes 0-6) or is appended. When CASTLEBZ_FILE names a file, the records are read from it at
   each Login and written back after each SetElevatorQX, one "ip:port hex" line a record. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define CAPACITY 10000
static struct { char addr[64]; unsigned char rec[32]; } recs[CAPACITY];
static int nrec, last;
static char sessions[256][64];

static void load(void)
{
    const char *name = getenv("CASTLEBZ_FILE");
    FILE *f;
    char hex[65];
    int i;
    if (!name || !(f = fopen(name, "r"))) return;
    for (nrec = 0; nrec < CAPACITY && fscanf(f, "%63s %64s", recs[nrec].addr, hex) == 2; nrec++)
        for (i = 0; i < 32; i++) sscanf(hex + 2 * i, "%2hhx", &recs[nrec].rec[i]);
    fclose(f);
}

static void save(void)
{
    const char *name = getenv("CASTLEBZ_FILE");
    FILE *f;
    int i, j;
    if (!name || !(f = fopen(name, "w"))) return;
    for (i = 0; i < nrec; i++) {
        fprintf(f, "%s ", recs[i].addr);
        for (j = 0; j < 32; j++) fprintf(f, "%02X", recs[i].rec[j]);
        fputc('\n', f);
    }
    fclose(f);
}

/* The controller of a session handle, NULL when the handle is not logged in. */
static const char *controller(int h) { return h > 0 && h < 256 && sessions[h][0] ? sessions[h] : NULL; }

/* The index in recs of the n-th record of a controller, -1 when it has fewer. */
static int find(const char *addr, int n)
{
    int i;
    for (i = 0; i < nrec; i++)
        if (!strcmp(recs[i].addr, addr) && n-- == 0) return i;
    return -1;
}

int Login(int TerminalID, const char *DeviceIP, int Port, const char *User, const char *Password)
{
    last = last % 255 + 1;
    snprintf(sessions[last], 64, "%s:%d", DeviceIP, Port);
    load();
    return last;
}

int Logout(int h)
{
    if (controller(h)) sessions[h][0] = 0;
    return 0;
}

int GetQXNum(int h, int *QxNum, int *QxNum1, int *QxNum2)
{
    const char *addr = controller(h);
    int n = 0;
    if (!addr) return -1;
    while (find(addr, n) >= 0) n++;
    *QxNum = n;
    *QxNum1 = CAPACITY - n;
    *QxNum2 = CAPACITY;
    return 0;
}

int QueryElevatorQX(int h, int RecordNum, unsigned char *Data)
{
    const char *addr = controller(h);
    int i = addr ? find(addr, RecordNum) : -1;
    if (i < 0) return -1;
    memcpy(Data, recs[i].rec, 32);
    return 0;
}

int SetElevatorQX(int h, int Num, unsigned char *Data)
{
    const char *addr = controller(h);
    int i, k;
    if (!addr) return -1;
    for (k = 0; k < Num; k++, Data += 32) {
        for (i = 0; i < nrec; i++)
            if (!strcmp(recs[i].addr, addr) && !memcmp(recs[i].rec, Data, 7)) break;
        if (i == nrec) {
            if (nrec == CAPACITY) return -1;
            strcpy(recs[nrec++].addr, addr);
        }
        memcpy(recs[i].rec, Data, 32);
    }
    save();
    return 0;
}

/* The floor layout (floors above and below ground, a byte each) of a logged-in controller. */
int SetElevatorParam(int h, int UpNum, int DownNum)
{
    return controller(h) && UpNum >= 0 && UpNum < 256 && DownNum >= 0 && DownNum < 256 ? 0 : -1;
}
