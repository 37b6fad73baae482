/* Stand-in for eportd.dll, the SMSC sensor-chip library (over the TVicPort port driver), on
   sensors.txt of the described machine:
     Chip=ITE|SMSC|none
     V25, VCCP, VCC, V5, V12=<volts>   DIODE1, DIODE2, DIODE3, INTERNAL=<degrees C>   TACHO1..TACHO4=<rpm>
   sd_init finds the sensor when Chip=SMSC; sd_get_sensor_data fills the groups its flag asks for,
   marking valid the readings the machine lists. */
#include "machine.h"
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define SENSORS "sensors.txt"

enum { SD_SUCCESS = 0, SD_PORTIO_FAILED = 1, SD_FOUND_NO_SENSOR = 2, SD_EXCEPTION = 3, SD_FAILED = 4, SD_FOUND_NO_SMBUS = 5 };
enum { SD_VOLTAGE_FLAG = 0x01, SD_TEMPERATURE_FLAG = 0x02, SD_TACHOMETER_FLAG = 0x04 };

typedef struct { uint8_t valid_flag; float v25, vccp, vcc, v5, v12; } VoltageStruct;
typedef struct { uint8_t valid_flag, diode1, diode2, diode3, internal; } TemperatureStruct;
typedef struct { uint8_t valid_flag; uint16_t tacho1, tacho2, tacho3, tacho4; } TachometerStruct;
typedef struct { uint32_t ver; VoltageStruct voltage; TemperatureStruct temperature; TachometerStruct tachometer; } SensorData;

static int is_smsc(void)
{
    char chip[32];
    machine_get(SENSORS, "Chip", "", chip, sizeof chip);
    return strcmp(chip, "SMSC") == 0;
}

/* Reading of key, 0 when the machine does not list it; else sets bit in *valid. */
static double reading(const char *key, uint8_t bit, uint8_t *valid)
{
    char buf[64];
    if (!machine_get(SENSORS, key, NULL, buf, sizeof buf) || !buf[0]) return 0;
    *valid |= bit;
    return strtod(buf, NULL);
}

int sd_init(void)
{
    return is_smsc() ? SD_SUCCESS : SD_FOUND_NO_SENSOR;
}

int sd_close(void)
{
    return SD_SUCCESS;
}

int sd_get_sensor_data(unsigned char flag, SensorData *sd)
{
    if (!is_smsc()) return SD_FOUND_NO_SENSOR;
    sd->ver = 1;
    if (flag & SD_VOLTAGE_FLAG) {
        VoltageStruct *v = &sd->voltage;
        v->valid_flag = 0;
        v->v25 = (float)reading("V25", 0x01, &v->valid_flag);
        v->vccp = (float)reading("VCCP", 0x02, &v->valid_flag);
        v->vcc = (float)reading("VCC", 0x04, &v->valid_flag);
        v->v5 = (float)reading("V5", 0x08, &v->valid_flag);
        v->v12 = (float)reading("V12", 0x10, &v->valid_flag);
    }
    if (flag & SD_TEMPERATURE_FLAG) {
        TemperatureStruct *t = &sd->temperature;
        t->valid_flag = 0;
        t->diode1 = (uint8_t)reading("DIODE1", 0x01, &t->valid_flag);
        t->diode2 = (uint8_t)reading("DIODE2", 0x02, &t->valid_flag);
        t->diode3 = (uint8_t)reading("DIODE3", 0x04, &t->valid_flag);
        t->internal = (uint8_t)reading("INTERNAL", 0x08, &t->valid_flag);
    }
    if (flag & SD_TACHOMETER_FLAG) {
        TachometerStruct *f = &sd->tachometer;
        f->valid_flag = 0;
        f->tacho1 = (uint16_t)reading("TACHO1", 0x01, &f->valid_flag);
        f->tacho2 = (uint16_t)reading("TACHO2", 0x02, &f->valid_flag);
        f->tacho3 = (uint16_t)reading("TACHO3", 0x04, &f->valid_flag);
        f->tacho4 = (uint16_t)reading("TACHO4", 0x08, &f->valid_flag);
    }
    return SD_SUCCESS;
}
