/* Stand-in helper: reads and writes the described machine (see machine.h). */
#include "machine.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

void machine_path(const char *file, char *buf, size_t size)
{
    const char *dir = getenv("ESETTINGS_MACHINE");
    snprintf(buf, size, "%s/%s", dir ? dir : ".", file);
}

int machine_get(const char *file, const char *key, const char *def, char *buf, size_t size)
{
    char path[1024], line[4096];
    size_t klen = strlen(key);
    FILE *f;
    machine_path(file, path, sizeof path);
    snprintf(buf, size, "%s", def ? def : "");
    if (!(f = fopen(path, "r"))) return 0;
    while (fgets(line, sizeof line, f)) {
        if (strncmp(line, key, klen) == 0 && line[klen] == '=') {
            line[strcspn(line, "\r\n")] = 0;
            snprintf(buf, size, "%s", line + klen + 1);
            fclose(f);
            return 1;
        }
    }
    fclose(f);
    return 0;
}

long long machine_get_int(const char *file, const char *key, long long def)
{
    char buf[64];
    return machine_get(file, key, NULL, buf, sizeof buf) && buf[0] ? strtoll(buf, NULL, 0) : def;
}

int machine_set(const char *file, const char *key, const char *value)
{
    char path[1024], line[4096];
    char *out = NULL;
    size_t len = 0, klen = strlen(key);
    int found = 0;
    FILE *f, *m = open_memstream(&out, &len);
    machine_path(file, path, sizeof path);
    if ((f = fopen(path, "r"))) {
        while (fgets(line, sizeof line, f)) {
            if (strncmp(line, key, klen) == 0 && line[klen] == '=') {
                fprintf(m, "%s=%s\n", key, value);
                found = 1;
            } else fputs(line, m);
        }
        fclose(f);
    }
    if (!found) fprintf(m, "%s=%s\n", key, value);
    fclose(m);
    if (!(f = fopen(path, "w"))) { free(out); return 0; }
    fwrite(out, 1, len, f);
    fclose(f);
    free(out);
    return 1;
}
