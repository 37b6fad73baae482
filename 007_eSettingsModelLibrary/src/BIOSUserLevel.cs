namespace eSettings.Model.Library
{
	/// <summary>
	/// Niveau d'authentification.
	/// </summary>
	public enum BIOSUserLevel
	{
		/// <summary>
		/// Niveau utilisateur.
		/// </summary>
		USER = 0,

		/// <summary>
		/// Niveau administrateur.
		/// </summary>
		ADMIN = 1,
	}
}
