using System;
using eSettings.Model.ComputerInterface.Component.SMBIOS;

namespace eSettings.Model.Computer.Component.Hardware
{
    /// <summary>
    /// Chipset name, the first OEM string of SMBIOS structure type 11
    /// </summary>
    [Serializable]
    internal class ChipsetInfo : IChipsetInfo
    {
        private string chipsetName;

        public ChipsetInfo(string chipsetName)
        {
            this.chipsetName = chipsetName;
        }

        public string ChipsetName
        {
            get { return chipsetName; }
        }
    }
}
