/* Stand-in for LanScope.dll, the LanScope client library: fnIsManaged from lanscope.txt of the
   described machine (Managed=0|1). Returns 1 when the machine is managed, 0 when it is not, -1 when
   the state cannot be read. */
#include "machine.h"

int fnIsManaged(void)
{
    long long managed = machine_get_int("lanscope.txt", "Managed", -1);
    return (managed == 0 || managed == 1) ? (int)managed : -1;
}
