/* Stand-in helper: reads and writes the described machine, a folder of plain text files
   named by the environment variable ESETTINGS_MACHINE. */
#ifndef MACHINE_H
#define MACHINE_H
#include <stddef.h>

/* Full path of a file of the machine folder into buf. */
void machine_path(const char *file, char *buf, size_t size);
/* Value of "key=value" in file into buf; returns 1 when found, else 0 (buf then holds def). */
int machine_get(const char *file, const char *key, const char *def, char *buf, size_t size);
/* Integer value of key in file, or def. */
long long machine_get_int(const char *file, const char *key, long long def);
/* Sets key=value in file, keeping its other lines; returns 1 on success. */
int machine_set(const char *file, const char *key, const char *value);
#endif
