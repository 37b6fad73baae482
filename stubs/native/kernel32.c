/* Stand-in for kernel32.dll: the calls of the model (NativeAPI, ProcessorInfomation) and of the
   plug-in (GetTickCount), answered from the described machine:
   - volumes.txt: per drive letter L, "L.Type=Fixed|CDROM", "L.Label", "L.FileSystem",
     "L.TotalBytes", "L.FreeBytes", "L.Serial" (hex) and "L.Flags" (file system flags); a drive
     without TotalBytes (an empty DVD drive) is not ready.
   - memory.txt: TotalPhys, AvailPhys, TotalPageFile, AvailPageFile, TotalVirtual, AvailVirtual
     (bytes).
   - os.txt: MajorVersion, MinorVersion, BuildNumber, PlatformId, CSDVersion, Architecture
     (x64 or x86).
   - cpu.txt: Family, Model, Stepping, Cores, LogicalProcessors, L1DataKB, L1InstructionKB, L2KB
     (per core), L3KB (shared), L1Ways, L2Ways, L3Ways and CacheLineBytes.
   GetTickCount is the real uptime of this computer. Errors go to errno, which Mono reports as the
   last Win32 error. */
#include "machine.h"
#include <ctype.h>
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define ERROR_PATH_NOT_FOUND 3
#define ERROR_INVALID_DRIVE 15
#define ERROR_NOT_READY 21
#define ERROR_BAD_LENGTH 24
#define ERROR_INSUFFICIENT_BUFFER 122

typedef unsigned long long u64;

unsigned int GetTickCount(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_BOOTTIME, &ts);
    return (unsigned int)((u64)ts.tv_sec * 1000 + (u64)ts.tv_nsec / 1000000);
}

/* Drive letter of a path such as "C:", "C:\" or "c:\dir"; 0 when it has none. */
static char drive_of(const char *path)
{
    if (!path || !isalpha((unsigned char)path[0]) || path[1] != ':') return 0;
    return (char)toupper((unsigned char)path[0]);
}

static int volume_get(char drive, const char *name, char *buf, size_t size)
{
    char key[64];
    snprintf(key, sizeof key, "%c.%s", drive, name);
    return machine_get("volumes.txt", key, "", buf, size);
}

static u64 volume_u64(char drive, const char *name, int *found)
{
    char buf[64];
    *found = volume_get(drive, name, buf, sizeof buf) && buf[0];
    return *found ? strtoull(buf, NULL, 0) : 0;
}

/* 0 when the drive is there and ready, else the Win32 error. */
static int volume_ready(char drive)
{
    char type[32];
    int found;
    if (!drive) return ERROR_PATH_NOT_FOUND;
    if (!volume_get(drive, "Type", type, sizeof type)) return ERROR_INVALID_DRIVE;
    volume_u64(drive, "TotalBytes", &found);
    return found ? 0 : ERROR_NOT_READY;
}

int GetDiskFreeSpaceEx(const char *directoryName, u64 *freeBytesAvailable, u64 *totalNumberOfBytes,
                       u64 *totalNumberOfFreeBytes)
{
    char drive = directoryName ? drive_of(directoryName) : 'C';
    int found, error = volume_ready(drive);
    u64 total, free;
    if (error) {
        errno = error;
        return 0;
    }
    total = volume_u64(drive, "TotalBytes", &found);
    free = volume_u64(drive, "FreeBytes", &found);
    if (freeBytesAvailable) *freeBytesAvailable = free;
    if (totalNumberOfBytes) *totalNumberOfBytes = total;
    if (totalNumberOfFreeBytes) *totalNumberOfFreeBytes = free;
    return 1;
}

int GetVolumeInformation(const char *rootPathName, char *volumeNameBuffer, unsigned int volumeNameSize,
                         unsigned int *volumeSerialNumber, unsigned int *maximumComponentLength,
                         unsigned int *fileSystemFlags, char *fileSystemNameBuffer, unsigned int fileSystemNameSize)
{
    char drive = rootPathName ? drive_of(rootPathName) : 'C';
    char label[256], fs[64], num[32];
    int error = volume_ready(drive);
    if (error) {
        errno = error;
        return 0;
    }
    volume_get(drive, "Label", label, sizeof label);
    volume_get(drive, "FileSystem", fs, sizeof fs);
    if ((volumeNameBuffer && strlen(label) + 1 > volumeNameSize) ||
        (fileSystemNameBuffer && strlen(fs) + 1 > fileSystemNameSize)) {
        errno = ERROR_BAD_LENGTH;
        return 0;
    }
    if (volumeNameBuffer) strcpy(volumeNameBuffer, label);
    if (fileSystemNameBuffer) strcpy(fileSystemNameBuffer, fs);
    if (volumeSerialNumber) {
        volume_get(drive, "Serial", num, sizeof num);
        *volumeSerialNumber = (unsigned int)strtoul(num, NULL, 16);
    }
    if (maximumComponentLength) *maximumComponentLength = 255;
    if (fileSystemFlags) {
        volume_get(drive, "Flags", num, sizeof num);
        *fileSystemFlags = (unsigned int)strtoul(num, NULL, 0);
    }
    return 1;
}

typedef struct {
    unsigned int dwLength;
    unsigned int dwMemoryLoad;
    size_t dwTotalPhys;
    size_t dwAvailPhys;
    size_t dwTotalPageFile;
    size_t dwAvailPageFile;
    size_t dwTotalVirtual;
    size_t dwAvailVirtual;
} MEMORYSTATUS;

void GlobalMemoryStatus(MEMORYSTATUS *status)
{
    if (!status) return;
    status->dwLength = sizeof *status;
    status->dwTotalPhys = (size_t)machine_get_int("memory.txt", "TotalPhys", 0);
    status->dwAvailPhys = (size_t)machine_get_int("memory.txt", "AvailPhys", 0);
    status->dwTotalPageFile = (size_t)machine_get_int("memory.txt", "TotalPageFile", 0);
    status->dwAvailPageFile = (size_t)machine_get_int("memory.txt", "AvailPageFile", 0);
    status->dwTotalVirtual = (size_t)machine_get_int("memory.txt", "TotalVirtual", 0);
    status->dwAvailVirtual = (size_t)machine_get_int("memory.txt", "AvailVirtual", 0);
    status->dwMemoryLoad = status->dwTotalPhys
        ? (unsigned int)((status->dwTotalPhys - status->dwAvailPhys) * 100 / status->dwTotalPhys) : 0;
}

typedef struct {
    unsigned int dwOSVersionInfoSize;
    unsigned int dwMajorVersion;
    unsigned int dwMinorVersion;
    unsigned int dwBuildNumber;
    unsigned int dwPlatformId;
    char szCSDVersion[128];
} OSVERSIONINFOA;

int GetVersionEx(OSVERSIONINFOA *info)
{
    if (!info || info->dwOSVersionInfoSize < sizeof(OSVERSIONINFOA)) {
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    info->dwMajorVersion = (unsigned int)machine_get_int("os.txt", "MajorVersion", 0);
    info->dwMinorVersion = (unsigned int)machine_get_int("os.txt", "MinorVersion", 0);
    info->dwBuildNumber = (unsigned int)machine_get_int("os.txt", "BuildNumber", 0);
    info->dwPlatformId = (unsigned int)machine_get_int("os.txt", "PlatformId", 2);
    machine_get("os.txt", "CSDVersion", "", info->szCSDVersion, sizeof info->szCSDVersion);
    return 1;
}

typedef struct {
    unsigned short wProcessorArchitecture;
    unsigned short wReserved;
    unsigned int dwPageSize;
    void *lpMinimumApplicationAddress;
    void *lpMaximumApplicationAddress;
    uintptr_t dwActiveProcessorMask;
    unsigned int dwNumberOfProcessors;
    unsigned int dwProcessorType;
    unsigned int dwAllocationGranularity;
    unsigned short wProcessorLevel;
    unsigned short wProcessorRevision;
} SYSTEM_INFO;

void GetNativeSystemInfo(SYSTEM_INFO *info)
{
    char arch[16];
    int x64, n = (int)machine_get_int("cpu.txt", "LogicalProcessors", 1);
    if (!info) return;
    machine_get("os.txt", "Architecture", "x64", arch, sizeof arch);
    x64 = strcmp(arch, "x86") != 0;
    memset(info, 0, sizeof *info);
    info->wProcessorArchitecture = x64 ? 9 : 0;         /* PROCESSOR_ARCHITECTURE_AMD64 / _INTEL */
    info->dwPageSize = 4096;
    info->lpMinimumApplicationAddress = (void *)(uintptr_t)0x10000;
    info->lpMaximumApplicationAddress = (void *)(uintptr_t)(x64 ? 0x7FFFFFFEFFFFULL : 0x7FFEFFFFULL);
    info->dwActiveProcessorMask = n >= (int)(8 * sizeof(uintptr_t)) ? ~(uintptr_t)0 : (((uintptr_t)1 << n) - 1);
    info->dwNumberOfProcessors = (unsigned int)n;
    info->dwProcessorType = x64 ? 8664 : 586;
    info->dwAllocationGranularity = 65536;
    info->wProcessorLevel = (unsigned short)machine_get_int("cpu.txt", "Family", 6);
    info->wProcessorRevision = (unsigned short)((machine_get_int("cpu.txt", "Model", 0) << 8) |
                                                machine_get_int("cpu.txt", "Stepping", 0));
}

/* SYSTEM_LOGICAL_PROCESSOR_INFORMATION of this process's pointer width. */
typedef struct {
    uintptr_t ProcessorMask;
    unsigned int Relationship;
    union {
        struct { unsigned char Flags; } ProcessorCore;
        struct { unsigned int NodeNumber; } NumaNode;
        struct {
            unsigned char Level;
            unsigned char Associativity;
            unsigned short LineSize;
            unsigned int Size;
            unsigned int Type;
        } Cache;
        unsigned long long Reserved[2];
    } u;
} SYSTEM_LOGICAL_PROCESSOR_INFORMATION;

enum { RelationProcessorCore, RelationNumaNode, RelationCache, RelationProcessorPackage };
enum { CacheUnified, CacheInstruction, CacheData, CacheTrace };

static void add_cache(SYSTEM_LOGICAL_PROCESSOR_INFORMATION *e, uintptr_t mask, int level, int type, long long kb, const char *ways)
{
    memset(e, 0, sizeof *e);
    e->ProcessorMask = mask;
    e->Relationship = RelationCache;
    e->u.Cache.Level = (unsigned char)level;
    e->u.Cache.Associativity = (unsigned char)machine_get_int("cpu.txt", ways, 8);
    e->u.Cache.LineSize = (unsigned short)machine_get_int("cpu.txt", "CacheLineBytes", 64);
    e->u.Cache.Size = (unsigned int)(kb * 1024);
    e->u.Cache.Type = (unsigned int)type;
}

/* One core record per core (its logical processors in the mask), its L1 data, L1 instruction and L2
   caches, then the shared L3, the package and the NUMA node. */
int GetLogicalProcessorInformation(SYSTEM_LOGICAL_PROCESSOR_INFORMATION *buffer, unsigned int *returnLength)
{
    int cores = (int)machine_get_int("cpu.txt", "Cores", 1);
    int threads = (int)machine_get_int("cpu.txt", "LogicalProcessors", cores);
    int perCore = cores > 0 && threads >= cores ? threads / cores : 1;
    long long l1d = machine_get_int("cpu.txt", "L1DataKB", 0), l1i = machine_get_int("cpu.txt", "L1InstructionKB", 0);
    long long l2 = machine_get_int("cpu.txt", "L2KB", 0), l3 = machine_get_int("cpu.txt", "L3KB", 0);
    uintptr_t all = threads >= (int)(8 * sizeof(uintptr_t)) ? ~(uintptr_t)0 : (((uintptr_t)1 << threads) - 1);
    int count = cores * 4 + 3, i = 0, c;
    unsigned int need = (unsigned int)(count * sizeof(SYSTEM_LOGICAL_PROCESSOR_INFORMATION));
    SYSTEM_LOGICAL_PROCESSOR_INFORMATION *e = buffer;
    if (!returnLength) {
        errno = 87;
        return 0;
    }
    if (!buffer || *returnLength < need) {
        *returnLength = need;
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    for (c = 0; c < cores; c++) {
        uintptr_t mask = (((uintptr_t)1 << perCore) - 1) << (c * perCore);
        memset(&e[i], 0, sizeof e[i]);
        e[i].ProcessorMask = mask;
        e[i].Relationship = RelationProcessorCore;
        e[i++].u.ProcessorCore.Flags = perCore > 1 ? 1 : 0;
        add_cache(&e[i++], mask, 1, CacheData, l1d, "L1Ways");
        add_cache(&e[i++], mask, 1, CacheInstruction, l1i, "L1Ways");
        add_cache(&e[i++], mask, 2, CacheUnified, l2, "L2Ways");
    }
    add_cache(&e[i++], all, 3, CacheUnified, l3, "L3Ways");
    memset(&e[i], 0, sizeof e[i]);
    e[i].ProcessorMask = all;
    e[i++].Relationship = RelationProcessorPackage;
    memset(&e[i], 0, sizeof e[i]);
    e[i].ProcessorMask = all;
    e[i++].Relationship = RelationNumaNode;
    *returnLength = need;
    return 1;
}
