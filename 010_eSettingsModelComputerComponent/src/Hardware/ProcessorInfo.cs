using System;
using eSettings.Model.ComputerInterface.Component.SMBIOS;

namespace eSettings.Model.Computer.Component.Hardware
{
    /// <summary>
    /// Processor external clock (MHz) as read from SMBIOS structure type 4
    /// </summary>
    [Serializable]
    internal class ProcessorInfo : IProcessorInfo
    {
        private ushort externalClock;

        public ProcessorInfo(ushort externalClock)
        {
            this.externalClock = externalClock;
        }

        public ushort ExternalClock
        {
            get { return externalClock; }
        }
    }
}
