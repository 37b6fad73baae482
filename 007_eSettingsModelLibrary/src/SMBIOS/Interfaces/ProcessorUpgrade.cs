/*
 * Names processor socket or board types, numbered upward from OTHER at 1.
 */
namespace eSettings.Model.Library.SMBIOS.Interfaces
{
    public enum ProcessorUpgrade
    {
        OTHER = 1,
        UNKNOWN,
        DAUGHTERBOARD,
        ZIF,
        REPLACEABLE,
        NONE,
        LIF,
        SLOT1,
        SLOT2,
        /// <summary>
        /// The leading underscore makes a name that starts with a digit legal; its value is 10.
        /// </summary>
        _370PIN,
        SLOTA,
        SLOTM,
        SOCKET423,
        SOCKETA,
        SOCKET478,
        SOCKET754,
        SOCKET940,
    }
}
