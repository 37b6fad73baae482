namespace eSettings.Model.Computer.Enumerator
{
    /// <summary>
    /// BIOS password levels handled by Int15
    /// </summary>
    public enum PasswordType
    {
        Supervisor,
        User
    }
}
