/*
 * Copies processor details from the model into display values: brand name, bus speed, external
 * clock, core count, vendor, and the size of each cache level. The constructor and
 * RefreshProcessor share one path. A null processor leaves everything at its starting values: null
 * strings, one core and an unknown vendor. The motherboard is used only to decide how bus speed is
 * worked out.
 */
using System;
using System.Security;

using eSettings.Model.Library;
using eSettings.Library;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.ComputerInterface.Component.Processor;


namespace eSettings.Presenter
{
    /// <summary>
    /// System Infomation's Load Component: CPU Info
    /// </summary>
    public class ProcessorInfo
    {
        #region Properties
        string name;
        /// <summary>
        /// CPU Name
        /// </summary>
        public string CPUName
        {
            get 
            {
                return name;
            }
        }

        string busSpeed;
        /// <summary>
        /// CPU Bus Speed
        /// </summary>
        public string BusSpeed
        {
            get 
            {
                return busSpeed;
            }
        }

        string externalClock;
        /// <summary>
        /// CPU External Clock
        /// </summary>
        public string ExternalClock
        {
            get
            {
                return externalClock;
            }
        }

        /// <summary>
        /// Starts at 1, so a ProcessorInfo built from a null processor still reports one core.
        /// </summary>
        private int physicalCore = 1;
        /// <summary>
        /// Number of CPU Physical Core
        /// </summary>
        public int PhysicalCore
        {
            get
            {
                return physicalCore;
            }
        }

        /// <summary>
        /// Stays UNKNOWN until a refresh copies the model's vendor.
        /// </summary>
        private CPUVendor cpuVendor = CPUVendor.UNKNOWN;
        /// <summary>
        /// CPU Vendor
        /// </summary>
        public CPUVendor CPUVendor
        {
            get
            {
                return cpuVendor;
            }
        }

        string l1DataCache;
        /// <summary>
        /// L1 Data Cache Size
        /// </summary>
        public string L1DataCache
        {
            get 
            {
                return l1DataCache;
            }
        }

        string l1InstructionCache;
        /// <summary>
        /// L1 Instruction Cache Size
        /// </summary>
        public string L1InstructionCache
        {
            get 
            {
                return l1InstructionCache;
            }
        }

        string l2Cache;
        /// <summary>
        /// L2 Cache Size
        /// </summary>
        public string L2Cache
        {
            get 
            {
                return l2Cache;
            }
        }

        string l3Cache;
        /// <summary>
        /// L3 Cache Size
        /// </summary>
        public string L3Cache
        {
            get
            {
                return l3Cache;
            }
        }
        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// CPU Info Constructor
        /// </summary>
        /// <param name="processor">IProcessor object.</param>
        /// <param name="motherboard">IMotherBoard object.</param>
        public ProcessorInfo(IProcessor processor, IMotherBoard motherboard)
        {            
            RefreshProcessor(processor, motherboard);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Refresh the processor
        /// </summary>
        /// <param name="processor">IProcessor object.</param>
        /// <param name="motherboard">IMotherBoard object.</param>
        internal void RefreshProcessor(IProcessor processor, IMotherBoard motherboard)
        {
            if (processor == null)
            {
                return;
            }

            this.name = processor.BrandName;

            // When the board's model name contains one particular model string, bus speed is ten
            // times the external clock instead of the reported bus speed; for example, an external
            // clock of 200 passes 2000 to FreqString. A null board, or any other model, uses
            // BusSpeed.
            if (motherboard != null && motherboard.Model.IndexOf("AlririoPower 1000") >= 0)
            {
                busSpeed = FormattedString.FreqString((long)(processor.ExternalClock * 10));
            }
            else
            {
                busSpeed = FormattedString.FreqString((long)processor.BusSpeed);
            }

            // Always the raw external clock, even when it was also used for bus speed above.
            externalClock = FormattedString.FreqString((long)processor.ExternalClock);

            // A cache level is formatted only when it is marked valid and its size is above zero;
            // otherwise the field keeps its earlier value, which is null on first use. For
            // example, a size of 512 becomes 524288 before it is formatted at KB scale.
            if ((processor.L1Data.Valid == true) && (processor.L1Data.Size > 0))
            {
                l1DataCache = FormattedString.SizeString((double)processor.L1Data.Size * 1024, SizeEnum.KB);
            }

            if ((processor.L1Instr.Valid == true) && (processor.L1Instr.Size > 0))
            {
                l1InstructionCache = FormattedString.SizeString((double)processor.L1Instr.Size * 1024, SizeEnum.KB);
            }

            if ((processor.L2.Valid == true) && (processor.L2.Size > 0))
            {
                l2Cache = FormattedString.SizeString((double)processor.L2.Size * 1024, SizeEnum.KB);
            }

            if ((processor.L3.Valid == true) && (processor.L3.Size > 0))
            {
                l3Cache = FormattedString.SizeString((double)processor.L3.Size * 1024, SizeEnum.KB);
            }

            // Core count and vendor are overwritten on every non-null refresh, without the
            // validity check the caches get.
            physicalCore = processor.PhysicalCoreCount;
            cpuVendor = processor.Vendor;
        }
        #endregion
    }
}
