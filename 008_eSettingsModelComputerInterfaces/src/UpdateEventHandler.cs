namespace eSettings.Model.ComputerInterfaces
{
    /// <summary>
    /// Handlers read e.Updated to learn which component changed.
    /// </summary>
    public delegate void UpdateEventHandler(object sender, UpdateEventArgs e);
}
