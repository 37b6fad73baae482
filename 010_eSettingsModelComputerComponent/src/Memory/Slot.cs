/*
 * Describes one memory slot as a remotable pair of an identifier and a size, defaulting to an
 * empty ID and zero size, both freely settable.
 */
using System;
using eSettings.Model.ComputerInterface.Component.Memory;

namespace eSettings.Model.Computer.Component.Memory
{
    internal class Slot : MarshalByRefObject, ISlot
    {
        private string id = "";
        private UInt64 size = 0;

        public Slot() { }
        public Slot(string id, UInt64 size)
        {
            this.id = id;
            this.size = size;
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public UInt64 Size
        {
            get { return size; }
            set { size = value; }
        }
    }
}
