namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
    /// Super I/O chip type list
    /// </summary>
    public enum SensorType
    {
        SMSC, ITE, NONE
    }
}
