/* Stand-in for the BIOS access libraries INT15_32.dll and INT15_64.dll (both mapped here), on
   bios.txt of the described machine:
     BootOrder=<boot device ids (BootDeviceID) in boot order, comma-separated>
     SupervisorPassword=<text, empty = none>   UserPassword=<text, empty = none>
     FastBoot=0|1   AssetTag=<text>
     SerialPort<n>=<enabled 0|1>,<I/O base>,<IRQ>   ParallelPort=<enabled 0|1>,<I/O base>,<IRQ>
   and cpu.txt (Cores, LogicalProcessors, Family, Model, Stepping).
   Returned buffers belong to this library and stay valid until the next call of the same function:
   the boot sequence is one byte per device ended by 0xff; the asset tag is a null-terminated ANSI
   string; a port status is <enabled>, <IRQ>, <I/O base low byte>, <I/O base high byte>, 0xff; the CPU
   information is <cores>, <logical processors>, <family>, <model>, <stepping>, 0xff. A buffer is
   null when the machine does not describe it. Passwords and the asset tag come as null-terminated
   ANSI text. The supervisor password cannot be removed while a user password exists. */
#include "machine.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define BIOS "bios.txt"
#define END 0xff
#define MAX_DEVICES 32
#define MAX_TEXT 256

enum { USER = 0, ADMIN = 1 };                        /* BIOSUserLevel */

static unsigned char bootSequence[MAX_DEVICES + 1];
static char assetTag[MAX_TEXT];
static unsigned char serialStatus[5], parallelStatus[5], cpuInfo[6];

static const char *password_key(int level)
{
    return level == ADMIN ? "SupervisorPassword" : "UserPassword";
}

/* Boot order of bios.txt into list; returns the count, or -1 when bios.txt has none. */
static int read_order(unsigned char *list)
{
    char buf[512], *tok, *save = NULL;
    int n = 0;
    if (!machine_get(BIOS, "BootOrder", NULL, buf, sizeof buf)) return -1;
    for (tok = strtok_r(buf, ", ", &save); tok && n < MAX_DEVICES; tok = strtok_r(NULL, ", ", &save))
        list[n++] = (unsigned char)strtoul(tok, NULL, 0);
    return n;
}

static int write_order(const unsigned char *list, int length)
{
    char buf[512] = "";
    int i;
    for (i = 0; i < length; i++)
        snprintf(buf + strlen(buf), sizeof buf - strlen(buf), i ? ",%u" : "%u", list[i]);
    return machine_set(BIOS, "BootOrder", buf);
}

unsigned char *GetBootSequence(void)
{
    int n = read_order(bootSequence);
    if (n < 0) return NULL;
    bootSequence[n] = END;
    return bootSequence;
}

/* The new order as given: length device ids. */
int SetBootSequenceNB(const unsigned char *sequence, int length)
{
    int i;
    if (!sequence || length <= 0 || length > MAX_DEVICES) return 0;
    for (i = 0; i < length; i++)
        if (sequence[i] == END) return 0;
    return write_order(sequence, length);
}

/* Desktop BIOS: the device preset boots first, the others keep their order. */
int SetBootSequenceDT(int preset)
{
    unsigned char list[MAX_DEVICES];
    int n = read_order(list), i;
    for (i = 0; i < n && list[i] != preset; i++)
        ;
    if (n < 0 || i == n) return 0;
    memmove(list + 1, list, i);
    list[0] = (unsigned char)preset;
    return write_order(list, n);
}

int IsBIOSPasswordExist(int level)
{
    char buf[MAX_TEXT];
    return machine_get(BIOS, password_key(level), "", buf, sizeof buf) && buf[0] != 0;
}

int SetBIOSPassword(int level, const char *password)
{
    if (!password || !password[0] || strlen(password) >= MAX_TEXT || strpbrk(password, "\r\n")) return 0;
    return machine_set(BIOS, password_key(level), password);
}

int RemoveBIOSPassword(int level)
{
    if (level == ADMIN && IsBIOSPasswordExist(USER)) return 0;
    return machine_set(BIOS, password_key(level), "");
}

int CheckBIOSPassword(int level, const char *password)
{
    char buf[MAX_TEXT];
    if (!password || !machine_get(BIOS, password_key(level), "", buf, sizeof buf) || !buf[0]) return 0;
    return strcmp(buf, password) == 0;
}

int GetFastBoot(void)
{
    return machine_get_int(BIOS, "FastBoot", 0) != 0;
}

int SetFastBoot(int state)
{
    return machine_set(BIOS, "FastBoot", state ? "1" : "0");
}

char *GetAssetTag(void)
{
    return machine_get(BIOS, "AssetTag", "", assetTag, sizeof assetTag) ? assetTag : NULL;
}

int SetAssetTag(const char *asset)
{
    if (!asset || strlen(asset) >= MAX_TEXT || strpbrk(asset, "\r\n")) return 0;
    return machine_set(BIOS, "AssetTag", asset);
}

/* "<enabled>,<base>,<irq>" of key into status; returns status, or NULL when key is missing. */
static unsigned char *port_status(const char *key, unsigned char *status)
{
    char buf[128];
    unsigned long enabled = 0, base = 0, irq = 0;
    char *p = buf;
    if (!machine_get(BIOS, key, NULL, buf, sizeof buf) || !buf[0]) return NULL;
    enabled = strtoul(p, &p, 0);
    if (*p == ',') base = strtoul(p + 1, &p, 0);
    if (*p == ',') irq = strtoul(p + 1, &p, 0);
    status[0] = enabled ? 1 : 0;
    status[1] = (unsigned char)irq;
    status[2] = (unsigned char)(base & 0xff);
    status[3] = (unsigned char)(base >> 8);
    status[4] = END;
    return status;
}

/* portNumber 1 is COM1. */
unsigned char *GetSerialPortStatus(int portNumber)
{
    char key[32];
    snprintf(key, sizeof key, "SerialPort%d", portNumber);
    return port_status(key, serialStatus);
}

unsigned char *GetParallelPortStatus(void)
{
    return port_status("ParallelPort", parallelStatus);
}

unsigned char *GetCPUInfo(void)
{
    long long cores = machine_get_int("cpu.txt", "Cores", -1);
    if (cores < 0) return NULL;
    cpuInfo[0] = (unsigned char)cores;
    cpuInfo[1] = (unsigned char)machine_get_int("cpu.txt", "LogicalProcessors", cores);
    cpuInfo[2] = (unsigned char)machine_get_int("cpu.txt", "Family", 0);
    cpuInfo[3] = (unsigned char)machine_get_int("cpu.txt", "Model", 0);
    cpuInfo[4] = (unsigned char)machine_get_int("cpu.txt", "Stepping", 0);
    cpuInfo[5] = END;
    return cpuInfo;
}
