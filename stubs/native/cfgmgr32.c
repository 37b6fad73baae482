/* Stand-in for cfgmgr32.dll: the CM_* calls of eSettings.Model.Library's NativeAPI, on the device
   list of the described machine (devices.txt, see devices.h). A device node number (DevInst) is the
   device's 1-based position in devices.txt. */
#include "devices.h"
#include <stdlib.h>

#define CR_SUCCESS 0x00
#define CR_INVALID_POINTER 0x03
#define CR_NO_SUCH_DEVNODE 0x0D
#define CR_BUFFER_SMALL 0x1A
#define DN_DRIVER_LOADED 0x00000002
#define DN_STARTED 0x00000008
#define DN_HAS_PROBLEM 0x00000400
#define DN_NT_ENUMERATOR 0x00000800
#define DN_NT_DRIVER 0x00001000
#define DN_DISABLEABLE 0x00002000

int CM_Get_DevNode_Status(unsigned int *status, unsigned int *problem, int devInst, int flags)
{
    char line[DEV_LINE], value[32];
    unsigned int code = 0;
    (void)flags;
    if (!status || !problem) return CR_INVALID_POINTER;
    if (!dev_line(devInst, line, sizeof line) || !dev_present(line)) return CR_NO_SUCH_DEVNODE;
    if (dev_field(line, "Problem", value, sizeof value)) code = (unsigned int)strtoul(value, NULL, 0);
    *status = DN_NT_ENUMERATOR | DN_NT_DRIVER | DN_DISABLEABLE;
    *status |= code ? DN_HAS_PROBLEM : (DN_DRIVER_LOADED | DN_STARTED);
    *problem = code;
    return CR_SUCCESS;
}

int CM_Get_Parent(int *parent, int devInst, int flags)
{
    char line[DEV_LINE], id[1024];
    int n;
    (void)flags;
    if (!parent) return CR_INVALID_POINTER;
    if (!dev_line(devInst, line, sizeof line) || !dev_field(line, "Parent", id, sizeof id) ||
        !(n = dev_find_id(id)))
        return CR_NO_SUCH_DEVNODE;
    *parent = n;
    return CR_SUCCESS;
}

int CM_Get_Device_ID(int devInst, char *buffer, int bufferLen, int flags)
{
    char line[DEV_LINE], id[1024];
    int len;
    (void)flags;
    if (!buffer) return CR_INVALID_POINTER;
    if (!dev_line(devInst, line, sizeof line) || !dev_field(line, "Id", id, sizeof id)) return CR_NO_SUCH_DEVNODE;
    len = (int)strlen(id);
    if (bufferLen < len) return CR_BUFFER_SMALL;
    memcpy(buffer, id, len);
    if (bufferLen > len) buffer[len] = 0;
    return CR_SUCCESS;
}
