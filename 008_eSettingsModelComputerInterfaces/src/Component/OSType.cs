namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
    /// OS type list: NORMAL, MCE, TABLET
    /// </summary>
    public enum OSType
    {
        NORMAL, MCE, TABLET
    }
}
