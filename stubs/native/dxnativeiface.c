/* Stand-in for DXNativeIface.dll and DXNativeIface_64.dll (both mapped here), the DirectX (DXGI)
   helper that describes the display adapter, on video.txt of the described machine:
     Description=<adapter description>   WDDM=1|0 (the adapter has a WDDM driver)
     DedicatedVideoMemory, DedicatedSystemMemory, SharedSystemMemory=<bytes>
   The description stays valid until the next call of GetDescription. */
#include "machine.h"
#include <stddef.h>

#define VIDEO "video.txt"

int HasWDDMDriver(void)
{
    return machine_get_int(VIDEO, "WDDM", 0) != 0;
}

size_t GetDedicatedVideoMemory(void)
{
    return (size_t)machine_get_int(VIDEO, "DedicatedVideoMemory", 0);
}

size_t GetDedicatedSystemMemory(void)
{
    return (size_t)machine_get_int(VIDEO, "DedicatedSystemMemory", 0);
}

size_t GetSharedSystemMemory(void)
{
    return (size_t)machine_get_int(VIDEO, "SharedSystemMemory", 0);
}

const char *GetDescription(void)
{
    static char description[256];
    machine_get(VIDEO, "Description", "", description, sizeof description);
    return description;
}
