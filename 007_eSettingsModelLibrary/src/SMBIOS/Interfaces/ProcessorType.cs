/*
 * Names the kinds of processor a processor entry can report.
 */
namespace eSettings.Model.Library.SMBIOS.Interfaces
{
    public enum ProcessorType
    {
        /// <summary>
        /// Numbering starts at 1, so VIDEO is 6.
        /// </summary>
        OTHER = 1,
        UNKNOWN,
        CPU,
        MATH,
        DSP,
        VIDEO,
    }
}
