/*
 * UpdateEventArgs carries one UpdateItem that cannot change after construction.
 * NotifyUpdateEventWrapper, a MarshalByRefObject, re-raises an update through its own
 * OnUpdateEvent.
 */
using System;

namespace eSettings.Model.ComputerInterface
{

	[Serializable()]
	public class UpdateEventArgs : EventArgs
	{
	
		private UpdateItem updateItem;
		public UpdateItem UpdateItem {
			get { return updateItem ; }
		}
		
		public UpdateEventArgs( UpdateItem item )
		{
			updateItem = item ;
		}
	}
	
	public class NotifyUpdateEventWrapper :
		System.MarshalByRefObject
	{
		public event UpdateEventHandler OnUpdateEvent ;
		
		public void ServerSideUpdateEventProc(  object sender , UpdateEventArgs args )
		{
			// Copying the delegate to a local before the null check keeps an unsubscribe on
			// another thread from nulling it between the check and the call.
			UpdateEventHandler handler = OnUpdateEvent ;
			if( handler != null ) {
				handler( sender , args ) ;
			}
		}
		
		public override object InitializeLifetimeService()
		{
			// Returning null gives the remoted object an infinite lease, so the lifetime manager
			// does not expire it.
			return null;
		}
	}
	
}
