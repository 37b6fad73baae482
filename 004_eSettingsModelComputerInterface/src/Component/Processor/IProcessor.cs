using System ;

namespace eSettings.Model.ComputerInterface.Component.Processor {
	
	/// <summary>
	/// UNKNOWN is last, so it covers any vendor not listed.
	/// </summary>
	public enum CPUVendor {
		AMD ,
		CYRIX ,
		INTEL ,
		NEXGEN ,
		NSC ,
		RISE ,
		SIS ,
		TRANSMETA ,
		UMC ,
		VIA ,
		UNKNOWN
	}
	
	/// <summary>
	/// Each member's value is its ordinal position from zero, so Features entries depend on this
	/// order; add members only at the end.
	/// </summary>
	public enum ProcessorFeature : uint {
		FPU = 0,
		VME,
		DE,
		PSE,
		TSC,
		MSR,
		PAE,
		MCE,
		CX8,
		APIC,
		SEP,
		MTRR,
		PGE,
		MCA,
		CMOV,
		PAT,
		PSE36,
		PSN,
		/// <summary>
		/// Kept as a placeholder so every later member keeps its position.
		/// </summary>
		CLFL,			/*  reserved  */
		DS,
		ACPI,
		MMX,
		FXSR,
		SSE,
		SSE2,
		SS,
		HTT,			/* Hyper Threading Technology */
		TM1,			/* Thermal Monitor */
		IA64,			/* Intel IA-64 processor */
		PBE,			/* Pending break event w/ wakeup support */
		SSE3,			/* Intel SSE3 */
		MONITOR,		/* Intel MONITOR instruction */
		DSCPL,			/* CPL qualified debug store */
		VMX,			/* Intel 'Virtual Machine Extensions' */
		EST,			/* Intel Enhanced SpeedStep Technology */
		TM2,			/* Intel Thermal Monitor 2 */
		CNXTID,			/* L1 Context ID */
		/// <summary>
		/// Members from here to the end carry no comments, but they are still numbered by position.
		/// </summary>
		CMPXCHG16B,
		XTPR,
		X86_64,			/* x86-64 AMD64 Instruction */
		XDNX,			/* Execute Disable Bit */
		SYSCALL,		/* SYSCALL/SYSRET AMD64 Inst */
		AMDMMX,
		FFXSR,
		RDTSCP,			/* For AMD SSE+ */
		AMD3DNOWEXT,
		AMD3DNOW,
	}
	
	
	/// <summary>
	/// Kinds of cache described by ICache.Type.
	/// </summary>
	public enum CacheType {
		STANDARD,
		INSTRUCTION,
		DATA,
		SECTORED,
		TRACE
	}
	
	/// <summary>
	/// One processor cache level; Valid is false when the processor did not report that cache.
	/// </summary>
	public interface ICache {
		bool Valid { get ; set ; }
		int Level { get; set; }
		int Size { get; set; }
		/// <summary>
		/// Nways is the associativity, so 8 means an eight-way cache.
		/// </summary>
		int Nways { get ; set ; }
		CacheType Type { get; set; }
		int LineSize { get; set; }
		int LinesPerSector { get ; set ; }
	}
	
	/// <summary>
	/// Processor identity, features, core counts and caches, as decoded on the running machine.
	/// </summary>
	public interface IProcessor {
		bool Ready { get; }
		
		CPUVendor Vendor {get; }
		string Name {get; }
		string BrandName {get; }
		
		int Family { get; }
		int Model { get; }
		int Stepping { get; }
		
		/// <summary>
		/// An untyped list that holds ProcessorFeature values.
		/// </summary>
		System.Collections.ArrayList Features { get; }
		
		/// <summary>
		/// With Hyper-Threading, for example, 2 physical cores can report 4 logical processors.
		/// </summary>
		int LogicalProcessorsCount {get; }
		int PhysicalCoreCount {get ; }
		
		ICache L1Data { get ; }
		ICache L1Instr { get; }
		ICache L2 { get ; }
		ICache L3 { get ; }
		
		string FSBMode { get; }
		
		/// <summary>
		/// The clock is roughly the multiplier times the bus speed; for example, 12 times 200 gives
		/// 2400.
		/// </summary>
		int Multiplier { get; }
		float ClockCur { get; }
		
		int BusSpeed { get; }
		int ExternalClock { get; }
	}
}
