/* Stand-in for setupapi.dll: the SetupDi* calls of eSettings.Model.Library's NativeAPI.SetupAPI,
   answered from the device list of the described machine (devices.txt and classes.txt, see
   devices.h). A device information set is a snapshot of matching device numbers (DevInst) held in
   this library; its handle is a small number. Errors go to errno, which Mono reports as the last
   Win32 error. */
#include "devices.h"
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>

#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)
#define DIGCF_PRESENT 0x02
#define DIGCF_ALLCLASSES 0x04
#define DIGCF_DEVICEINTERFACE 0x10
#define DIREG_DEV 1
#define DIREG_DRV 2
#define SPINT_ACTIVE 1
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_DATA 13
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_NO_SUCH_DEVINST 0xE000020B
#define ERROR_INVALID_CLASS 0xE0000209
#define SET_BASE 0x1000

typedef struct {
    unsigned int cbSize;
    dev_guid ClassGuid;
    unsigned int DevInst;
    uintptr_t Reserved;
} SP_DEVINFO_DATA;

typedef struct {
    unsigned int cbSize;
    dev_guid InterfaceClassGuid;
    unsigned int Flags;
    uintptr_t Reserved;     /* DevInst of the device exposing the interface */
} SP_DEVICE_INTERFACE_DATA;

typedef struct {
    int used;
    int count;
    int *devs;
} devinfo_set;

static devinfo_set *sets;
static int nsets;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static int fail(unsigned int error)
{
    errno = (int)error;
    return 0;
}

/* Copy of the set behind handle h into *out (devs stays owned by the set); 1 when valid. */
static int get_set(void *h, devinfo_set *out)
{
    intptr_t i = (intptr_t)h - SET_BASE;
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (i >= 0 && i < nsets && sets[i].used) {
        *out = sets[i];
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

static int in_set(const devinfo_set *s, int devinst)
{
    int i;
    for (i = 0; i < s->count; i++)
        if (s->devs[i] == devinst) return 1;
    return 0;
}

static void fill_devinfo(SP_DEVINFO_DATA *d, int devinst, const char *line)
{
    char cls[64];
    memset(&d->ClassGuid, 0, sizeof d->ClassGuid);
    if (dev_field(line, "Class", cls, sizeof cls)) dev_guid_parse(cls, &d->ClassGuid);
    d->DevInst = (unsigned int)devinst;
    d->Reserved = 0;
}

/* Copies s (with its terminating null, or a double null for a multi-string) into buf. */
static int copy_out(const char *s, int multi, char *buf, unsigned int size, unsigned int *required)
{
    unsigned int need = (unsigned int)strlen(s) + (multi ? 2 : 1);
    if (required) *required = need;
    if (!buf || size < need) return fail(ERROR_INSUFFICIENT_BUFFER);
    memcpy(buf, s, need - (multi ? 1 : 0));
    if (multi) {
        char *p;
        buf[need - 1] = 0;
        for (p = buf; *p; p++)
            if (*p == ',') *p = 0;
    }
    return 1;
}

void *SetupDiGetClassDevsA(const dev_guid *classGuid, unsigned int enumerator, void *hwndParent, unsigned int flags)
{
    char line[DEV_LINE];
    int n, slot, count = 0, *devs = NULL;
    (void)enumerator;
    (void)hwndParent;
    if (!classGuid && !(flags & DIGCF_ALLCLASSES)) {
        errno = ERROR_INVALID_PARAMETER;
        return INVALID_HANDLE_VALUE;
    }
    for (n = 1; dev_line(n, line, sizeof line); n++) {
        int match;
        if ((flags & DIGCF_PRESENT) && !dev_present(line)) continue;
        if (flags & DIGCF_ALLCLASSES) match = 1;
        else if (flags & DIGCF_DEVICEINTERFACE) match = dev_has_interface(line, classGuid);
        else match = dev_in_class(line, classGuid);
        if (!match) continue;
        devs = realloc(devs, sizeof(int) * (count + 1));
        devs[count++] = n;
    }
    pthread_mutex_lock(&lock);
    for (slot = 0; slot < nsets && sets[slot].used; slot++)
        ;
    if (slot == nsets) {
        sets = realloc(sets, sizeof(devinfo_set) * (nsets + 1));
        nsets++;
    }
    sets[slot].used = 1;
    sets[slot].count = count;
    sets[slot].devs = devs;
    pthread_mutex_unlock(&lock);
    return (void *)(intptr_t)(SET_BASE + slot);
}

int SetupDiDestroyDeviceInfoList(void *deviceInfoSet)
{
    intptr_t i = (intptr_t)deviceInfoSet - SET_BASE;
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (i >= 0 && i < nsets && sets[i].used) {
        free(sets[i].devs);
        sets[i].devs = NULL;
        sets[i].used = 0;
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok ? 1 : fail(ERROR_INVALID_HANDLE);
}

int SetupDiEnumDeviceInfo(void *deviceInfoSet, unsigned int memberIndex, SP_DEVINFO_DATA *data)
{
    devinfo_set s;
    char line[DEV_LINE];
    if (!get_set(deviceInfoSet, &s)) return fail(ERROR_INVALID_HANDLE);
    if (!data) return fail(ERROR_INVALID_PARAMETER);
    if (memberIndex >= (unsigned int)s.count) return fail(ERROR_NO_MORE_ITEMS);
    if (!dev_line(s.devs[memberIndex], line, sizeof line)) return fail(ERROR_NO_SUCH_DEVINST);
    fill_devinfo(data, s.devs[memberIndex], line);
    return 1;
}

int SetupDiGetDeviceRegistryPropertyA(void *deviceInfoSet, const SP_DEVINFO_DATA *data, unsigned int property,
                                      unsigned int propertyRegDataType, char *buffer, unsigned int bufferSize,
                                      unsigned int *requiredSize)
{
    devinfo_set s;
    char line[DEV_LINE], value[DEV_LINE];
    int multi = 0, found;
    (void)propertyRegDataType;
    if (!get_set(deviceInfoSet, &s)) return fail(ERROR_INVALID_HANDLE);
    if (!data || !in_set(&s, (int)data->DevInst) || !dev_line((int)data->DevInst, line, sizeof line))
        return fail(ERROR_NO_SUCH_DEVINST);
    switch (property) {
    case 0x00: found = dev_field(line, "DeviceDesc", value, sizeof value); break;
    case 0x01: found = dev_field(line, "HardwareID", value, sizeof value); multi = 1; break;
    case 0x02: found = dev_field(line, "CompatibleIDs", value, sizeof value); multi = 1; break;
    case 0x04: found = dev_field(line, "Service", value, sizeof value); break;
    case 0x07: {                            /* SPDRP_CLASS: the class name */
        char cls[64];
        dev_guid g;
        found = dev_field(line, "Class", cls, sizeof cls) && dev_guid_parse(cls, &g) &&
                class_find(&g, value, sizeof value, NULL, 0);
        break;
    }
    case 0x08: found = dev_field(line, "Class", value, sizeof value); break;
    case 0x09: found = dev_field(line, "Driver", value, sizeof value); break;
    case 0x0B: found = dev_field(line, "Mfg", value, sizeof value); break;
    case 0x0C: found = dev_field(line, "FriendlyName", value, sizeof value); break;
    case 0x0D: found = dev_field(line, "LocationInformation", value, sizeof value); break;
    case 0x16:                              /* SPDRP_ENUMERATOR_NAME: first part of the instance id */
        found = dev_field(line, "Id", value, sizeof value);
        value[strcspn(value, "\\")] = 0;
        break;
    default: found = 0; break;
    }
    if (!found) return fail(ERROR_INVALID_DATA);
    return copy_out(value, multi, buffer, bufferSize, requiredSize);
}

void *SetupDiOpenDevRegKey(void *deviceInfoSet, const SP_DEVINFO_DATA *data, unsigned int scope,
                           unsigned int hwProfile, unsigned int keyType, unsigned int samDesired)
{
    devinfo_set s;
    char line[DEV_LINE];
    (void)scope;
    (void)hwProfile;
    (void)samDesired;
    if (!get_set(deviceInfoSet, &s)) {
        errno = ERROR_INVALID_HANDLE;
        return INVALID_HANDLE_VALUE;
    }
    if (!data || !in_set(&s, (int)data->DevInst) || !dev_line((int)data->DevInst, line, sizeof line) ||
        (keyType != DIREG_DEV && keyType != DIREG_DRV)) {
        errno = ERROR_INVALID_PARAMETER;
        return INVALID_HANDLE_VALUE;
    }
    return (void *)(intptr_t)(HKEY_DEVICE_BASE + data->DevInst);
}

void *SetupDiOpenClassRegKeyExA(const dev_guid *classGuid, unsigned int samDesired, unsigned int flags,
                                const char *machineName, unsigned int reserved)
{
    int n;
    (void)samDesired;
    (void)flags;
    (void)machineName;
    (void)reserved;
    if (!classGuid || !(n = class_find(classGuid, NULL, 0, NULL, 0))) {
        errno = (int)ERROR_INVALID_CLASS;
        return INVALID_HANDLE_VALUE;
    }
    return (void *)(intptr_t)(HKEY_CLASS_BASE + n);
}

int SetupDiClassNameFromGuidA(const dev_guid *classGuid, char *className, unsigned int classNameSize,
                              unsigned int *requiredSize)
{
    char name[256];
    if (!classGuid || !class_find(classGuid, name, sizeof name, NULL, 0)) return fail(ERROR_INVALID_CLASS);
    return copy_out(name, 0, className, classNameSize, requiredSize);
}

int SetupDiEnumDeviceInterfaces(void *deviceInfoSet, const SP_DEVINFO_DATA *data, const dev_guid *interfaceClassGuid,
                                int memberIndex, SP_DEVICE_INTERFACE_DATA *interfaceData)
{
    devinfo_set s;
    char line[DEV_LINE];
    int i, seen = 0;
    if (!get_set(deviceInfoSet, &s)) return fail(ERROR_INVALID_HANDLE);
    if (!interfaceClassGuid || !interfaceData || memberIndex < 0) return fail(ERROR_INVALID_PARAMETER);
    for (i = 0; i < s.count; i++) {
        if (data && s.devs[i] != (int)data->DevInst) continue;
        if (!dev_line(s.devs[i], line, sizeof line) || !dev_has_interface(line, interfaceClassGuid)) continue;
        if (seen++ == memberIndex) {
            interfaceData->InterfaceClassGuid = *interfaceClassGuid;
            interfaceData->Flags = SPINT_ACTIVE;
            interfaceData->Reserved = (uintptr_t)s.devs[i];
            return 1;
        }
    }
    return fail(ERROR_NO_MORE_ITEMS);
}

/* The detail record is a DWORD cbSize followed by the null-terminated device path,
   "\\?\<instance id with '\' as '#'>#<interface GUID>". */
int SetupDiGetDeviceInterfaceDetail(void *deviceInfoSet, const SP_DEVICE_INTERFACE_DATA *interfaceData,
                                    void *detail, unsigned int detailSize, unsigned int *requiredSize,
                                    SP_DEVINFO_DATA *data)
{
    devinfo_set s;
    char line[DEV_LINE], id[1024], path[1200], guid[40];
    unsigned int need;
    char *p;
    int devinst;
    if (!get_set(deviceInfoSet, &s)) return fail(ERROR_INVALID_HANDLE);
    if (!interfaceData) return fail(ERROR_INVALID_PARAMETER);
    devinst = (int)interfaceData->Reserved;
    if (!in_set(&s, devinst) || !dev_line(devinst, line, sizeof line)) return fail(ERROR_NO_SUCH_DEVINST);
    dev_field(line, "Id", id, sizeof id);
    for (p = id; *p; p++) *p = (*p == '\\') ? '#' : (char)tolower((unsigned char)*p);
    dev_guid_format(&interfaceData->InterfaceClassGuid, guid);
    snprintf(path, sizeof path, "\\\\?\\%s#%s", id, guid);
    need = 4 + (unsigned int)strlen(path) + 1;
    if (requiredSize) *requiredSize = need;
    if (data) fill_devinfo(data, devinst, line);
    if (!detail || detailSize < need) return fail(ERROR_INSUFFICIENT_BUFFER);
    memcpy((char *)detail + 4, path, need - 4);
    return 1;
}
