/*
 * Disk kinds a physical disk reports; UNKNOWN is zero, the default value.
 */
namespace eSettings.Model.ComputerInterfaces.Component
{
    public enum DiskType
    {
        UNKNOWN, HD, ODD
    }
}
