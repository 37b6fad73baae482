namespace eSettings.Model.ComputerInterfaces.Component
{
    using System.Collections;
    /// <summary>
    /// Interface of processor component
    /// </summary>
    public interface IProcessor
    {
        /// <summary>
        /// Check the processor is ready or not
        /// </summary>
        bool Ready { get; }

        /// <summary>
        /// Processor vendor (AMD / INTEL)
        /// </summary>
        CPUVendor Vendor { get; }

        /// <summary>
        /// Processor name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Processor brand name
        /// </summary>
        string BrandName { get; }
        
        /// <summary>
        /// Processor family number
        /// </summary>
        int Family { get; }

        /// <summary>
        /// Processor Model number
        /// </summary>
        int Model { get; }

        /// <summary>
        /// Processor stepping number
        /// </summary>
        int Stepping { get; }
        
        /// <summary>
        /// Processor supported feature
        /// </summary>
        ArrayList Features {get;}
        
        /// <summary>
        /// All logical processor count
        /// </summary>
        int LogicalProcessorsCount { get; }
        
        /// <summary>
        /// Number of CPU cores
        /// </summary>
        int PhysicalCoreCount { get; }

        /// <summary>
        /// L1 data cache
        /// </summary>
        ICache L1Data { get; }

        /// <summary>
        /// L1 instruction cache
        /// </summary>
        ICache L1Instr { get; }

        /// <summary>
        /// L2 cache
        /// </summary>
        ICache L2 { get; }

        /// <summary>
        /// L3 cache
        /// </summary>
        ICache L3 { get; }

        /// <summary>
        /// FSBRateMode
        /// </summary>
        string FSBMode { get; }

        /// <summary>
        /// ClockMulti
        /// </summary>
        int Multiplier { get; }

        /// <summary>
        /// ClockCur
        /// </summary>
        float ClockCur { get; }

        /// <summary>
        /// System Bus Speed in MHz
        /// </summary>
        int BusSpeed { get; }

        /// <summary>
        /// CPU External Clock (Base Clock)
        /// </summary>
        int ExternalClock { get; }
    }
}
