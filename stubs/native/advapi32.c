/* Stand-in for advapi32.dll: the registry reads of eSettings.Model.Library's NativeAPI, on the keys
   that the setupapi stand-in opens. A device key holds the device's fields of devices.txt as
   string values (PortName, ...); a class key of classes.txt has the class description as its
   default value and the class name as "Class". Keys are small numbers (see devices.h). */
#include "devices.h"
#include <stdint.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_MORE_DATA 234
#define REG_SZ 1

/* Value name of key into buf; returns a Win32 error code. */
static int key_value(void *hKey, const char *name, char *buf, size_t size)
{
    uintptr_t h = (uintptr_t)hKey;
    int n = (int)(h & ~(uintptr_t)HKEY_BASE_MASK);
    char line[DEV_LINE], cname[256];
    if ((h & HKEY_BASE_MASK) == HKEY_DEVICE_BASE) {
        if (!dev_line(n, line, sizeof line)) return ERROR_INVALID_HANDLE;
        if (!name || !*name) {
            buf[0] = 0;
            return ERROR_SUCCESS;
        }
        return dev_field(line, name, buf, size) ? ERROR_SUCCESS : ERROR_FILE_NOT_FOUND;
    }
    if ((h & HKEY_BASE_MASK) == HKEY_CLASS_BASE) {
        if (!class_line(n, cname, sizeof cname, buf, size)) return ERROR_INVALID_HANDLE;
        if (!name || !*name) return ERROR_SUCCESS;
        if (strcasecmp(name, "Class") == 0) {
            snprintf(buf, size, "%s", cname);
            return ERROR_SUCCESS;
        }
        return ERROR_FILE_NOT_FOUND;
    }
    return ERROR_INVALID_HANDLE;
}

static int copy_value(const char *value, char *data, unsigned int *cbData)
{
    unsigned int need = (unsigned int)strlen(value) + 1;
    if (!data) {
        if (cbData) *cbData = need;
        return ERROR_SUCCESS;
    }
    if (!cbData || *cbData < need) {
        if (cbData) *cbData = need;
        return ERROR_MORE_DATA;
    }
    memcpy(data, value, need);
    *cbData = need;
    return ERROR_SUCCESS;
}

int RegQueryValueEx(void *hKey, const char *valueName, int reserved, unsigned int *type, char *data, unsigned int *cbData)
{
    char value[DEV_LINE];
    int rc = key_value(hKey, valueName, value, sizeof value);
    (void)reserved;
    if (rc != ERROR_SUCCESS) return rc;
    if (type) *type = REG_SZ;
    return copy_value(value, data, cbData);
}

/* The subkey is always null here: the key's own default value is read. */
int RegQueryValueA(void *hKey, int subKey, char *value, unsigned int *cbValue)
{
    char buf[DEV_LINE];
    int rc;
    if (subKey != 0) return ERROR_FILE_NOT_FOUND;
    if ((rc = key_value(hKey, NULL, buf, sizeof buf)) != ERROR_SUCCESS) return rc;
    return copy_value(buf, value, cbValue);
}

int RegCloseKey(void *hKey)
{
    uintptr_t base = (uintptr_t)hKey & HKEY_BASE_MASK;
    return (base == HKEY_DEVICE_BASE || base == HKEY_CLASS_BASE) ? ERROR_SUCCESS : ERROR_INVALID_HANDLE;
}
