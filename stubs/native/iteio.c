/* Stand-in for the ITE sensor-chip libraries iteio.dll (32-bit) and iteio_64.dll (64-bit), both
   mapped here, on sensors.txt of the described machine:
     Chip=ITE|SMSC|none   ChipID=<ITE chip id, e.g. 0x8728>
     VIN0..VIN7=<volts>   TMPIN1..TMPIN3=<degrees C>   FAN1..FAN3=<rpm>
     Reg0x<NN>=<value of a configuration register written with Write_ITE_Register>
   A voltage input the machine does not list reads -1, a temperature input -128 (no diode), a fan
   input 0 (no tachometer), as the chip reports unconnected inputs.
   The 64-bit library exports the plain names. The 32-bit library exports C++-decorated names
   (?Read_VIN0@@YGMXZ ...), which GNU ld takes for symbol versions, so dllmap.config maps each of
   them (<dllentry>) to a function here: the same function where the signature is the same, the
   ite32_ one where the 32-bit library returns float. */
#include "machine.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SENSORS "sensors.txt"

static double reading(const char *key, double def)
{
    char buf[64];
    return machine_get(SENSORS, key, NULL, buf, sizeof buf) && buf[0] ? strtod(buf, NULL) : def;
}

static int is_ite(void)
{
    char chip[32];
    machine_get(SENSORS, "Chip", "", chip, sizeof chip);
    return strcmp(chip, "ITE") == 0;
}

/* Enters the configuration mode of the Super I/O through the port driver; 0 when the driver cannot
   reach the chip (the machine describes no sensors). */
int enter_cfg_mode(void)
{
    char path[1024];
    FILE *f;
    machine_path(SENSORS, path, sizeof path);
    if (!(f = fopen(path, "r"))) return 0;
    fclose(f);
    return 1;
}

int Check_ITE_Chip(void)
{
    return is_ite();
}

int Remove_ITEIO(void)
{
    return 1;
}

/* Configuration registers: 0x20 and 0x21 hold the chip id, the others what was written. */
int Read_ITE_Register(int index)
{
    char key[16];
    long long id = machine_get_int(SENSORS, "ChipID", 0);
    if (index == 0x20) return (int)((id >> 8) & 0xFF);
    if (index == 0x21) return (int)(id & 0xFF);
    snprintf(key, sizeof key, "Reg0x%02X", index & 0xFF);
    return (int)machine_get_int(SENSORS, key, 0);
}

void Write_ITE_Register(int index, int data)
{
    char key[16], value[16];
    snprintf(key, sizeof key, "Reg0x%02X", index & 0xFF);
    snprintf(value, sizeof value, "0x%02X", data & 0xFF);
    machine_set(SENSORS, key, value);
}

float Read_VIN0(void) { return (float)reading("VIN0", -1); }
float Read_VIN1(void) { return (float)reading("VIN1", -1); }
float Read_VIN2(void) { return (float)reading("VIN2", -1); }
float Read_VIN3(void) { return (float)reading("VIN3", -1); }
float Read_VIN4(void) { return (float)reading("VIN4", -1); }
float Read_VIN5(void) { return (float)reading("VIN5", -1); }
float Read_VIN6(void) { return (float)reading("VIN6", -1); }
float Read_VIN7(void) { return (float)reading("VIN7", -1); }

long long Read_FAN1(void) { return (long long)reading("FAN1", 0); }
long long Read_FAN2(void) { return (long long)reading("FAN2", 0); }
long long Read_FAN3(void) { return (long long)reading("FAN3", 0); }

int Read_TMPIN1(void) { return (int)reading("TMPIN1", -128); }
int Read_TMPIN2(void) { return (int)reading("TMPIN2", -128); }
int Read_TMPIN3(void) { return (int)reading("TMPIN3", -128); }

/* The 32-bit library's fan and temperature readings are floats. */
float ite32_Read_FAN1(void) { return (float)reading("FAN1", 0); }
float ite32_Read_FAN2(void) { return (float)reading("FAN2", 0); }
float ite32_Read_FAN3(void) { return (float)reading("FAN3", 0); }
float ite32_Read_TMPIN1(void) { return (float)reading("TMPIN1", -128); }
float ite32_Read_TMPIN2(void) { return (float)reading("TMPIN2", -128); }
float ite32_Read_TMPIN3(void) { return (float)reading("TMPIN3", -128); }
