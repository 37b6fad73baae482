/*
 * LocallyHandleUpdateEvent matches UpdateEventHandler, so it can be attached to a source, and it
 * invokes every delegate added through UpdateEventLocally.
 */
namespace eSettings.Model.ComputerInterfaces
{
    using System;
	using System.Runtime.CompilerServices;

    public class UpdateEventWrapper : MarshalByRefObject
    {
        private UpdateEventHandler updates;
        
        public event UpdateEventHandler UpdateEventLocally
        {
            // Synchronized locks the instance, so concurrent add and remove do not lose
            // subscribers.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                this.updates += value;
            }

            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                this.updates -= value;
            }
        }

        public void LocallyHandleUpdateEvent(object sender, UpdateEventArgs e)
        {
            // The local copy keeps a concurrent remove from nulling the field between check and
            // call.
            UpdateEventHandler handler = this.updates;
            if (handler != null)
            {
                handler(sender,e);
            }
        }

        /// <summary>
        /// Returning null gives the remoted object no lease, so lease expiry never disconnects it.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
