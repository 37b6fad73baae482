/* Stand-in helper shared by setupapi.c, cfgmgr32.c, advapi32.c and user32.c: the device list of the
   described machine.

   devices.txt: one device a line, fields "Key=Value" separated by '|'; lines starting with '#' and
   empty lines are skipped. Class={setup class GUID} and Id=<device instance id> come first; then
   registry properties by their SPDRP names (DeviceDesc, HardwareID, CompatibleIDs, Service, Class
   name as ClassName, Driver, Mfg, FriendlyName, LocationInformation, EnumeratorName), the device
   key values (PortName), Parent=<instance id of the parent device>, Interfaces=<comma-separated
   interface class GUIDs>, Problem=<CM_PROB_* code, 0 or missing = working, 22 = disabled> and
   Present=0 for a device that is installed but not attached.
   A device's DevInst is its 1-based position among the device lines.

   classes.txt: one setup class a line, "{class GUID}=ClassName|Class description". */
#ifndef DEVICES_H
#define DEVICES_H
#include "machine.h"
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

#define DEV_LINE 4096

/* Same layout as System.Guid and the Win32 GUID. */
typedef struct {
    unsigned int d1;
    unsigned short d2, d3;
    unsigned char d4[8];
} dev_guid;

/* "{xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}" in lower case into buf (at least 39 bytes). */
static inline void dev_guid_format(const dev_guid *g, char *buf)
{
    sprintf(buf, "{%08x-%04x-%04x-%02x%02x-%02x%02x%02x%02x%02x%02x}", g->d1, g->d2, g->d3,
            g->d4[0], g->d4[1], g->d4[2], g->d4[3], g->d4[4], g->d4[5], g->d4[6], g->d4[7]);
}

/* Parses "{...}" or a bare GUID; returns 1 on success. */
static inline int dev_guid_parse(const char *s, dev_guid *g)
{
    unsigned int v[11];
    int i;
    if (*s == '{') s++;
    if (sscanf(s, "%8x-%4x-%4x-%2x%2x-%2x%2x%2x%2x%2x%2x", &v[0], &v[1], &v[2], &v[3], &v[4],
               &v[5], &v[6], &v[7], &v[8], &v[9], &v[10]) != 11) return 0;
    g->d1 = v[0];
    g->d2 = (unsigned short)v[1];
    g->d3 = (unsigned short)v[2];
    for (i = 0; i < 8; i++) g->d4[i] = (unsigned char)v[3 + i];
    return 1;
}

static inline int dev_skip_line(const char *line)
{
    return line[0] == '#' || line[0] == '\r' || line[0] == '\n' || line[0] == 0;
}

/* Line of the devinst-th device (1-based) into line; returns 1 when it exists. */
static inline int dev_line(int devinst, char *line, size_t size)
{
    char path[1024];
    int n = 0;
    FILE *f;
    if (devinst <= 0) return 0;
    machine_path("devices.txt", path, sizeof path);
    if (!(f = fopen(path, "r"))) return 0;
    while (fgets(line, (int)size, f)) {
        if (dev_skip_line(line)) continue;
        if (++n == devinst) {
            line[strcspn(line, "\r\n")] = 0;
            fclose(f);
            return 1;
        }
    }
    fclose(f);
    return 0;
}

/* Value of field key in a device line into buf; returns 1 when present. */
static inline int dev_field(const char *line, const char *key, char *buf, size_t size)
{
    size_t klen = strlen(key);
    const char *p = line;
    while (p && *p) {
        const char *end = strchr(p, '|');
        size_t flen = end ? (size_t)(end - p) : strlen(p);
        if (flen > klen && strncasecmp(p, key, klen) == 0 && p[klen] == '=') {
            size_t vlen = flen - klen - 1;
            if (vlen >= size) vlen = size - 1;
            memcpy(buf, p + klen + 1, vlen);
            buf[vlen] = 0;
            return 1;
        }
        p = end ? end + 1 : NULL;
    }
    if (size) buf[0] = 0;
    return 0;
}

static inline int dev_present(const char *line)
{
    char v[16];
    return !(dev_field(line, "Present", v, sizeof v) && strcmp(v, "0") == 0);
}

static inline int dev_in_class(const char *line, const dev_guid *g)
{
    char want[40], have[64];
    dev_guid_format(g, want);
    return dev_field(line, "Class", have, sizeof have) && strcasecmp(have, want) == 0;
}

static inline int dev_has_interface(const char *line, const dev_guid *g)
{
    char want[40], list[1024], *tok, *save = NULL;
    dev_guid_format(g, want);
    if (!dev_field(line, "Interfaces", list, sizeof list)) return 0;
    for (tok = strtok_r(list, ", ", &save); tok; tok = strtok_r(NULL, ", ", &save))
        if (strcasecmp(tok, want) == 0) return 1;
    return 0;
}

/* DevInst of the device whose Id is id, or 0. */
static inline int dev_find_id(const char *id)
{
    char line[DEV_LINE], have[1024];
    int n;
    for (n = 1; dev_line(n, line, sizeof line); n++)
        if (dev_field(line, "Id", have, sizeof have) && strcasecmp(have, id) == 0) return n;
    return 0;
}

/* Line of classes.txt for the class GUID g: its 1-based number, name and description. */
static inline int class_find(const dev_guid *g, char *name, size_t nsize, char *desc, size_t dsize)
{
    char key[40], path[1024], line[DEV_LINE];
    int n = 0;
    FILE *f;
    dev_guid_format(g, key);
    machine_path("classes.txt", path, sizeof path);
    if (!(f = fopen(path, "r"))) return 0;
    while (fgets(line, sizeof line, f)) {
        char *eq, *bar;
        if (dev_skip_line(line)) continue;
        n++;
        line[strcspn(line, "\r\n")] = 0;
        if (!(eq = strchr(line, '='))) continue;
        *eq = 0;
        if (strcasecmp(line, key) != 0) continue;
        bar = strchr(eq + 1, '|');
        if (bar) *bar = 0;
        if (name) snprintf(name, nsize, "%s", eq + 1);
        if (desc) snprintf(desc, dsize, "%s", bar ? bar + 1 : "");
        fclose(f);
        return n;
    }
    fclose(f);
    return 0;
}

/* Name and description of the n-th class of classes.txt. */
static inline int class_line(int n, char *name, size_t nsize, char *desc, size_t dsize)
{
    char path[1024], line[DEV_LINE];
    int i = 0;
    FILE *f;
    machine_path("classes.txt", path, sizeof path);
    if (n <= 0 || !(f = fopen(path, "r"))) return 0;
    while (fgets(line, sizeof line, f)) {
        char *eq, *bar;
        if (dev_skip_line(line) || ++i != n) continue;
        fclose(f);
        line[strcspn(line, "\r\n")] = 0;
        if (!(eq = strchr(line, '='))) return 0;
        bar = strchr(eq + 1, '|');
        if (bar) *bar = 0;
        if (name) snprintf(name, nsize, "%s", eq + 1);
        if (desc) snprintf(desc, dsize, "%s", bar ? bar + 1 : "");
        return 1;
    }
    fclose(f);
    return 0;
}

/* Registry key handles shared by setupapi (which opens them) and advapi32 (which reads them). */
#define HKEY_DEVICE_BASE 0x10000
#define HKEY_CLASS_BASE 0x20000
#define HKEY_BASE_MASK 0xFFFF0000

#endif
