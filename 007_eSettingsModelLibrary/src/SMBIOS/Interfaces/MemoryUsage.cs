/*
 * Names the intended uses of a physical memory array.
 */
namespace eSettings.Model.Library.SMBIOS.Interfaces
{
    public enum MemoryUsage
    {
        /// <summary>
        /// Numbering starts at 1, so CACHE is 7 and zero has no name.
        /// </summary>
        OTHER = 1,
        UNKNOWN,
        SYSTEM,
        VIDEO,
        FLASH, 
        NONVOLATILE,
        CACHE,
    }
}
