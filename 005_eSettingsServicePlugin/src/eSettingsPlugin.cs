using System.ServiceProcess;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using Framework.PluginInterface;
using eSettings.Logger;
using eSettings.Model.Computer;
using eSettings.Model.ComputerInterface;

namespace eSettings.ServicePlugin
{
	/// <summary>
	/// This is the main plugin class for the eSettings service.
	/// </summary>
	public class eSettingsPlugin : IServicePlugin
	{
		static eSettingsPlugin()
		{
			LogWrapper.ENABLE_SERVICE_LOG = LogWrapper.IsLogEnabled(LogWrapper.LOGSRC.SERVICE);

			if (LogWrapper.ENABLE_SERVICE_LOG)
			{
				log4net.Config.XmlConfigurator.Configure();
			}

		}
		private int id = 8000;

		/// <summary>
		/// If no computer object exists, a new one is created. Otherwise
		/// the existing object will get the new sessionchange event.
		/// </summary>
		private Computer computer;
		bool ready = false;

		/// <summary>
		/// This is the constructor.
		/// </summary>
		public eSettingsPlugin()
		{
			if( computer == null ) 
			{
				computer = new Computer();
				// The UI plug-in asks for ipc://eSettings/ComputerObj and passes its OnUpdateEvent callbacks by reference.
				IDictionary props = new Hashtable();
				props["portName"] = "eSettings";
				BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
				serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
				ChannelServices.RegisterChannel(new IpcChannel(props, new BinaryClientFormatterSinkProvider(), serverProvider), false);
				RemotingServices.Marshal( computer, "ComputerObj", typeof(IComputer));
				ready = computer.Ready;
			}
		}

		/// <summary>
		/// Return the ID of this service
		/// </summary>
		public int ID
		{
			get 
			{
				return id;
			}
		}

		/// <summary>
		/// Return true if the eSettings service is ready.
		/// </summary>
		public bool Ready
		{
			get 
			{
				ready = computer.Ready;
				return ready;
			}
		}

		/// <summary>
		/// This method passes the session change to the computer object.
		/// </summary>
		/// <param name="changeDescription">Describes the change in the session.</param>
		public void HandleSessionChangeProc(SessionChangeDescription changeDescription)
		{
			if( computer != null ) 
			{
				computer.OnSessionSwitchProc(changeDescription);
			}
		}
	}
}
