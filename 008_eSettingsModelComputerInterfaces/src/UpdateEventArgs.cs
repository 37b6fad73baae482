/*
 * Event data naming the updated component, fixed at construction; Serializable, so it is copied by
 * value when marshalled.
 */
namespace eSettings.Model.ComputerInterfaces
{
    using System;
    [Serializable] 
    public class UpdateEventArgs : System.EventArgs
    {
        private UpdatedItem updatedItem;
        public UpdateEventArgs(UpdatedItem updatedItem)
        {
            this.updatedItem = updatedItem;
        }

        public UpdatedItem Updated
        {
            get { return this.updatedItem; }
        }
    }
}
