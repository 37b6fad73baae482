using System;
using System.Threading;

using eSettings.Logger;
using eSettings.Model.ComputerInterface.Component;

namespace eSettings.Model.Computer.Component
{
    /// <summary>
    /// Chipset name: the OEM chipset string of SMBIOS (structure type 11), the same text as
    /// BIOS.ChipsetName.
    /// </summary>
    class Chipset : MarshalByRefObject, IChipset
    {
        private string name = "";
        public string Name
        {
            get { return name; }
        }

        private bool ready = false;
        public bool Ready
        {
            get { lock (this) return ready; }
            set { lock (this) ready = value; }
        }

        public Chipset()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryProc));
        }

        private void QueryProc(object stateInfo)
        {
            LogWrapper.Info("[CHIPSET]: Start to retrieve chipset information from SMBIOS");

            // not threaded: the table is read and parsed before the constructor returns
            SMBIOS.SMBIOS smbios = new SMBIOS.SMBIOS(false);
            if (smbios.OEMChipsetInfo != null && smbios.OEMChipsetInfo.ChipsetName != null)
            {
                name = smbios.OEMChipsetInfo.ChipsetName;
            }
            LogWrapper.DebugFormat("[CHIPSET]: Chipset name = {0}", name);

            Ready = true;
            LogWrapper.Info("[CHIPSET]: Finish to retrieve chipset information from SMBIOS");
        }
    }
}
