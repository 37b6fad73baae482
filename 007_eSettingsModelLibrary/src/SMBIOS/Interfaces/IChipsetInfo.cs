/*
 * Read-only contract exposing only the chipset name as text.
 */
namespace eSettings.Model.Library.SMBIOS.Interfaces
{
    public interface IChipsetInfo
    {
        string ChipsetName { get; }
    }
}
