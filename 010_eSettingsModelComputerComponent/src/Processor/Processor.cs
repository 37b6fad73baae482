/*
 * Gathers processor data on a thread-pool thread that the constructor starts. It reads vendor and
 * brand strings, family, model, stepping and feature flags from CPUID leaves. It then fills the
 * four caches by the Intel leaf 4 path or the extended-leaf path, and finally reads the measured
 * clock and core counts. Bus mode, bus speed and multiplier are derived on demand from the vendor
 * and the SMBIOS external clock. Ready turns true when QueryProcessor ends, even after a failure,
 * and values read before that may still be defaults.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;

using eSettings.Logger;
using eSettings.Model.Library;
using eSettings.Model.ComputerInterface.Component.Processor;

namespace eSettings.Model.Computer.Component.Processor
{
    /// <summary>
    /// Processor identity, features and caches read with CPUID; the external clock comes from SMBIOS
    /// and the physical core count from ProcessorInfomation.
    /// </summary>
    public class Processor : MarshalByRefObject, IProcessor
    {
        // CPUID feature bits (leaf 1 EDX) in ProcessorFeature order; bits 10 and 20 are reserved
        private static readonly int[] standardFeatureBits = {
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 12, 13, 14, 15, 16, 17, 18, 19, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
        // leaf 1 ECX bits of SSE3, MONITOR, DSCPL, VMX, EST, TM2, CNXTID, CMPXCHG16B, XTPR
        private static readonly int[] extendedFeatureBits = { 0, 3, 4, 5, 7, 8, 10, 13, 14 };
        // leaf 0x80000001 EDX bits of X86_64, XDNX, SYSCALL, AMDMMX, FFXSR, RDTSCP, AMD3DNOWEXT, AMD3DNOW
        private static readonly int[] amdFeatureBits = { 29, 20, 11, 22, 25, 27, 30, 31 };

        /// <summary>
        /// Set at the end of QueryProcessor and read under lock(this); the other fields are read
        /// without a lock.
        /// </summary>
        private bool ready = false;
        private CPUVendor vendor = CPUVendor.UNKNOWN;
        private string name = "";
        private string brandName = "";
        private int family;
        private int model;
        private int stepping;
        /// <summary>
        /// Holds ProcessorFeature values in the order they are found; only AddFeatures adds to it.
        /// </summary>
        private ArrayList features = new ArrayList();
        private int logicalProcessorsCount;
        private int physicalCoreCount;
        /// <summary>
        /// Default Cache objects stand for caches that are not reported; SetCache replaces them.
        /// </summary>
        private Cache l1Data = new Cache();
        private Cache l1Instr = new Cache();
        private Cache l2 = new Cache();
        private Cache l3 = new Cache();
        private float clockCur;
        private int externalClock;

        /// <summary>
        /// When SMBIOS is null or lists no processors, ExternalClock stays 0, which makes BusSpeed
        /// and Multiplier 0.
        /// </summary>
        public Processor(SMBIOS.SMBIOS smbios)
        {
            if (smbios != null && smbios.Processors.Count > 0)
            {
                externalClock = smbios.Processors[0].ExternalClock;
            }
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryProcessor));
        }

        public bool Ready
        {
            get { lock (this) return ready; }
            set { lock (this) ready = value; }
        }

        public CPUVendor Vendor { get { return vendor; } }
        public string Name { get { return name; } }
        public string BrandName { get { return brandName; } }
        public int Family { get { return family; } }
        public int Model { get { return model; } }
        public int Stepping { get { return stepping; } }
        public ArrayList Features { get { return features; } }
        public int LogicalProcessorsCount { get { return logicalProcessorsCount; } }
        public int PhysicalCoreCount { get { return physicalCoreCount; } }
        public ICache L1Data { get { return l1Data; } }
        public ICache L1Instr { get { return l1Instr; } }
        public ICache L2 { get { return l2; } }
        public ICache L3 { get { return l3; } }
        public float ClockCur { get { return clockCur; } }
        public int ExternalClock { get { return externalClock; } }

        /// <summary>
        /// Intel front side buses move four transfers a clock, AMD ones two.
        /// </summary>
        public string FSBMode
        {
            get { return (BusPumping == 4) ? "QDR" : (BusPumping == 2) ? "DDR" : "SDR"; }
        }

        public int BusSpeed
        {
            // For example, an external clock of 200 on an Intel processor gives 800.
            get { return externalClock * BusPumping; }
        }

        public int Multiplier
        {
            // Rounded ratio of measured clock to external clock; for example, 2660 over 133 gives
            // 20.
            get { return (externalClock > 0) ? (int)Math.Round(clockCur / externalClock) : 0; }
        }

        private int BusPumping
        {
            get { return (vendor == CPUVendor.INTEL) ? 4 : (vendor == CPUVendor.AMD) ? 2 : 1; }
        }

        /// <summary>
        /// ecx carries the sub-leaf, which leaf 4 uses to pick a cache; all other calls pass 0.
        /// </summary>
        private static CPUIDARGS Cpuid(uint function, uint subfunction)
        {
            CPUIDARGS args = new CPUIDARGS();
            args.eax = function;
            args.ecx = subfunction;
            CPUID.cpuid(ref args);
            return args;
        }

        private static string RegistersToString(params uint[] registers)
        {
            StringBuilder sb = new StringBuilder();
            foreach (uint register in registers)
            {
                // Each 32-bit register gives four ASCII characters, least significant byte first
                // on little-endian x86.
                sb.Append(Encoding.ASCII.GetString(BitConverter.GetBytes(register)));
            }
            // Trailing NULs and padding spaces are removed.
            return sb.ToString().TrimEnd('\0').Trim();
        }

        private void QueryProcessor(object state)
        {
            LogWrapper.Info("[PROCESSOR]: Start to retrieve processor information from CPUID");
            try
            {
                CPUIDARGS args = Cpuid(0, 0);
                uint maxFunction = args.eax;
                // CPUID returns the vendor id in EBX, EDX, ECX order, giving twelve characters.
                name = RegistersToString(args.ebx, args.edx, args.ecx);
                vendor = GetVendor(name);

                args = Cpuid(1, 0);
                stepping = (int)(args.eax & 0xF);
                model = (int)((args.eax >> 4) & 0xF);
                // Leaf 1 EAX holds stepping in bits 0-3, model in 4-7, family in 8-11, extended
                // model in 16-19 and extended family in 20-27.
                family = (int)((args.eax >> 8) & 0xF);
                if (family == 0xF)
                {
                    // For example, base family 0xF with extended family 0x8 gives 0x17.
                    family += (int)((args.eax >> 20) & 0xFF);
                }
                if (family == 0x6 || family >= 0xF)
                {
                    // For family 6 and family 0xF or higher, the extended model becomes the high
                    // nibble; for example, model 0xA with extended model 3 gives 0x3A.
                    model += (int)((args.eax >> 16) & 0xF) << 4;
                }
                // Each table maps bit positions to consecutive ProcessorFeature values starting at
                // the given member, so the enum order must follow the table order.
                AddFeatures(args.edx, standardFeatureBits, ProcessorFeature.FPU);
                AddFeatures(args.ecx, extendedFeatureBits, ProcessorFeature.SSE3);

                // EAX of leaf 0x80000000 is the highest extended leaf; later extended leaves are
                // read only when it is high enough.
                uint maxExtendedFunction = Cpuid(0x80000000, 0).eax;
                if (maxExtendedFunction >= 0x80000001)
                {
                    AddFeatures(Cpuid(0x80000001, 0).edx, amdFeatureBits, ProcessorFeature.X86_64);
                }
                if (maxExtendedFunction >= 0x80000004)
                {
                    CPUIDARGS b1 = Cpuid(0x80000002, 0), b2 = Cpuid(0x80000003, 0), b3 = Cpuid(0x80000004, 0);
                    brandName = RegistersToString(b1.eax, b1.ebx, b1.ecx, b1.edx, b2.eax, b2.ebx, b2.ecx, b2.edx,
                                                  b3.eax, b3.ebx, b3.ecx, b3.edx);
                }
                // Without a brand string, either because the leaves are missing or the string is
                // all blank, the vendor id is used instead.
                if (brandName == "")
                {
                    brandName = name;
                }

                // Intel uses leaf 4. Any other vendor, or Intel without leaf 4, uses the extended
                // cache leaves when present; otherwise the default caches remain.
                if (vendor == CPUVendor.INTEL && maxFunction >= 4)
                {
                    GetIntelCaches();
                }
                else if (maxExtendedFunction >= 0x80000006)
                {
                    GetAMDCaches();
                }

                clockCur = CPUID.ProcSpeedCalc();
                logicalProcessorsCount = Environment.ProcessorCount;
                physicalCoreCount = ProcessorInfomation.GetPhysicalProcessorCount();
            }
            catch (Exception e)
            {
                // A failure at any step is logged and leaves the later fields at their defaults;
                // Ready is still set below.
                LogWrapper.ErrorFormat("{0}\n{1}", e.Message, e.StackTrace);
            }

            LogWrapper.DebugFormat("[PROCESSOR]: Brand name = {0}", brandName);
            LogWrapper.DebugFormat("[PROCESSOR]: Physical cores = {0}, external clock = {1}", physicalCoreCount, externalClock);
            Ready = true;
            LogWrapper.Info("[PROCESSOR]: Finish to retrieve processor information from CPUID");
        }

        private static CPUVendor GetVendor(string vendorId)
        {
            switch (vendorId)
            {
                case "GenuineIntel": return CPUVendor.INTEL;
                case "AuthenticAMD": return CPUVendor.AMD;
                case "CyrixInstead": return CPUVendor.CYRIX;
                case "NexGenDriven": return CPUVendor.NEXGEN;
                case "Geode by NSC": return CPUVendor.NSC;
                case "RiseRiseRise": return CPUVendor.RISE;
                case "SiS SiS SiS": return CPUVendor.SIS;
                case "GenuineTMx86": return CPUVendor.TRANSMETA;
                case "UMC UMC UMC": return CPUVendor.UMC;
                case "CentaurHauls": return CPUVendor.VIA;
                default: return CPUVendor.UNKNOWN;
            }
        }

        private void AddFeatures(uint register, int[] bits, ProcessorFeature first)
        {
            for (int i = 0; i < bits.Length; i++)
            {
                if ((register & (1u << bits[i])) != 0)
                {
                    // For example, with first = SSE3, bit 3 sits at index 1 of its table, so the
                    // member after SSE3 is added.
                    features.Add((ProcessorFeature)((uint)first + i));
                }
            }
        }

        /// <summary>
        /// Deterministic cache parameters (CPUID leaf 4), one sub-leaf per cache until a null one.
        /// </summary>
        private void GetIntelCaches()
        {
            // Sub-leaves are read until a type of 0 appears; there is no other upper bound on the
            // index.
            for (uint index = 0; ; index++)
            {
                CPUIDARGS args = Cpuid(4, index);
                uint type = args.eax & 0x1F;
                if (type == 0)
                {
                    break;
                }

                Cache cache = new Cache();
                cache.Valid = true;
                cache.Level = (int)((args.eax >> 5) & 0x7);
                // EAX bits 14-25 hold the number of logical processors sharing the cache minus
                // one, so any nonzero value marks it shared.
                cache.IsShared = ((args.eax >> 14) & 0xFFF) > 0;
                cache.Type = (type == 1) ? CacheType.DATA : (type == 2) ? CacheType.INSTRUCTION : CacheType.STANDARD;
                // Ways, partitions and line size in EBX, and sets in ECX, are each stored minus
                // one.
                cache.Nways = (int)((args.ebx >> 22) & 0x3FF) + 1;
                cache.LinesPerSector = (int)((args.ebx >> 12) & 0x3FF) + 1;
                cache.LineSize = (int)(args.ebx & 0xFFF) + 1;
                // Size in KB is ways × partitions × line size × sets / 1024; for example, 8 × 1 ×
                // 64 × 64 = 32768 bytes gives 32. The long arithmetic keeps large caches from
                // overflowing int.
                cache.Size = (int)((long)cache.Nways * cache.LinesPerSector * cache.LineSize * (args.ecx + 1L) / 1024);
                SetCache(cache);
            }
        }

        /// <summary>
        /// AMD cache descriptors: L1 in leaf 0x80000005, L2 and L3 in leaf 0x80000006.
        /// </summary>
        private void GetAMDCaches()
        {
            CPUIDARGS l1 = Cpuid(0x80000005, 0);
            // L1 descriptors hold size in KB in bits 24-31, associativity in 16-23 and line size
            // in 0-7.
            SetCache(NewCache(1, CacheType.DATA, (int)(l1.ecx >> 24), (int)((l1.ecx >> 16) & 0xFF), (int)(l1.ecx & 0xFF)));
            SetCache(NewCache(1, CacheType.INSTRUCTION, (int)(l1.edx >> 24), (int)((l1.edx >> 16) & 0xFF), (int)(l1.edx & 0xFF)));
            CPUIDARGS l23 = Cpuid(0x80000006, 0);
            // L2 size in KB is in ECX bits 16-31; associativity is the 4-bit encoded field in bits
            // 12-15, stored as read.
            SetCache(NewCache(2, CacheType.STANDARD, (int)(l23.ecx >> 16), (int)((l23.ecx >> 12) & 0xF), (int)(l23.ecx & 0xFF)));
            // L3 size comes in 512 KB units from EDX bits 18-31, so a field of 4 gives 2048 KB.
            SetCache(NewCache(3, CacheType.STANDARD, (int)(l23.edx >> 18) * 512, (int)((l23.edx >> 12) & 0xF), (int)(l23.edx & 0xFF)));
        }

        private static Cache NewCache(int level, CacheType type, int size, int nways, int lineSize)
        {
            Cache cache = new Cache();
            // A size of zero marks the cache as absent.
            cache.Valid = size > 0;
            cache.Level = level;
            cache.Type = type;
            cache.Size = size;
            cache.Nways = nways;
            cache.LineSize = lineSize;
            return cache;
        }

        private void SetCache(Cache cache)
        {
            // A level 1 instruction cache goes to l1Instr and any other level 1 type to l1Data.
            // Levels 2 and 3 overwrite l2 and l3, so when a level has several caches the last one
            // read is kept; other levels are dropped.
            if (cache.Level == 1 && cache.Type == CacheType.INSTRUCTION)
            {
                l1Instr = cache;
            }
            else if (cache.Level == 1)
            {
                l1Data = cache;
            }
            else if (cache.Level == 2)
            {
                l2 = cache;
            }
            else if (cache.Level == 3)
            {
                l3 = cache;
            }
        }
    }
}
