/*
 * Carries one chipset name that is read-only after construction; the constructor always replaces
 * the "Unknown" default with its argument, even a null one.
 */
using System;
using eSettings.Model.Library.SMBIOS.Interfaces;

namespace eSettings.Model.Library.SMBIOS.Structures
{
    [Serializable]
    class ChipsetInfo : IChipsetInfo
    {
        private string chipsetName = "Unknown";
        public string ChipsetName
        {
            get { return chipsetName; }
        }

        public ChipsetInfo(string chipsetName)
        {
            this.chipsetName = chipsetName;
        }
    }
}
