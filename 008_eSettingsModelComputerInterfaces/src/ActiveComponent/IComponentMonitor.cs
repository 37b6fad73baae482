namespace eSettings.Model.ComputerInterfaces.ActiveComponent
{
    using System;
	using Library;

	/// <summary>
	/// Interface of component monitor
	/// </summary>
	public interface IActive
	{
        /// <summary>
        /// Occurs as device state changes
        /// </summary>
	    event OnChangeNotificationHandler OnChangeNotification;	
	}

    public delegate void OnChangeNotificationHandler(object sender, EventArgs e);
}
