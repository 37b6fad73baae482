/*
 * Read-only contract for firmware vendor, version, release date and ROM size.
 */
namespace eSettings.Model.Library.SMBIOS.Interfaces
{
    public interface IBIOSInfo
    {
        string Vendor { get; }

        string Version { get; }

        string ReleaseDate { get; }

        int ROMSize { get; }
    }
}
