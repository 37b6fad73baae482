/*
 * Turns a memory component into display strings: installed and maximum size, memory type, slot
 * count, and one size string per populated slot. The constructor and RefreshMemory both run
 * GetMemoryInfomation, so a refresh overwrites the same fields and rebuilds the slot list in
 * place. A null component leaves the previous values untouched.
 */
using System;
using System.Collections.Specialized;
using System.Security;

using eSettings.Library;
using eSettings.Model.ComputerInterface.Component.Memory;


namespace eSettings.Presenter
{
    /// <summary>
    /// Memory Infomation
    /// </summary>
    public class MemoryInfo
    {
        #region Properties
        string currentInstalledMemSize;
        /// <summary>
        /// Current Installed Memory Size
        /// </summary>
        public string CurrentInstalledMemorySize
        {
            get 
            {
                return currentInstalledMemSize;
            }
        }

        string supportedMaxMemSize;
        /// <summary>
        /// Supported Max Memory Size
        /// </summary>
        public string SupportedMaxMemorySize
        {
            get
            {
                return supportedMaxMemSize;
            }
        }

        string memoryType;
        /// <summary>
        /// Memory Type
        /// </summary>
        public string MemoryType
        {
            get 
            {
                return memoryType;
            }
        }

        uint slotCount;
        /// <summary>
        /// Slot Count
        /// </summary>
        public uint SlotCount
        {
            get
            {
                return slotCount;
            }
        }


        /// <summary>
        /// Created on the first read and reused afterwards, so a caller holding this collection
        /// sees each refresh's Clear and the new entries.
        /// </summary>
        StringCollection slotInstalledSize;
        /// <summary>
        /// Each Slot Installed Size
        /// </summary>
        public StringCollection SlotInstalledSize
        {
            get 
            {
                if (slotInstalledSize == null)
                {
                    slotInstalledSize = new StringCollection();
                }

                return slotInstalledSize;
            }
        }

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Memory Info Constructor
        /// </summary>
        /// <param name="memory">IMemory object</param>
        public MemoryInfo(IMemory memory)
        {
            GetMemoryInfomation(memory);
        }

        /// <summary>
        /// Memory info refresh.
        /// </summary>
        /// <param name="memory">IMemory object</param>
        public void RefreshMemory(IMemory memory)
        {
            GetMemoryInfomation(memory);
        }
        #endregion

        #region Private Methods
        
        /// <summary>
        /// Get Memory infomation
        /// </summary>
        /// <param name="memory">IMemory object</param>
        private void GetMemoryInfomation(IMemory memory)
        {
            if (memory == null) 
            {
                return;
            }

            // The model's sizes are multiplied by 1024 before being formatted at MB scale; for
            // example, a total of 2048 passes 2097152 to SizeString.
            currentInstalledMemSize = FormattedString.SizeString((double)(memory.TotalMemorySize * 1024), SizeEnum.MB);
            supportedMaxMemSize = FormattedString.SizeString((double)(memory.MaxMemorySize * 1024), SizeEnum.MB);
            memoryType = memory.MemoryType;
            slotCount = memory.SlotCount;
            // Cleared first so that a refresh replaces the old slot entries instead of adding to
            // them.
            SlotInstalledSize.Clear();
            for (int i = 0; i < memory.Slots.Count; i++)
            {
                // Null slots are skipped, so the list can hold fewer entries than SlotCount, and
                // its indexes need not match slot positions.
                if (memory.Slots[i] != null)
                {
                    SlotInstalledSize.Add(FormattedString.SizeString((double)memory.Slots[i].Size * 1024, SizeEnum.MB));
                }
            }
        }
        #endregion
    }
}
