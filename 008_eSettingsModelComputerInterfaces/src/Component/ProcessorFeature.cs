/*
 * CPU feature flags numbered implicitly from zero in declaration order, so FPU is 0, CX8 is 8 and
 * AMD3DNOW is 46. Inserting, removing or reordering a member shifts every later numeric value,
 * which matters wherever these values are compared with numbers from outside this enum.
 */
namespace eSettings.Model.ComputerInterfaces.Component
{
    /// <summary>
	/// CPU Feature
	/// According to Declarations.h which is header file of EasySetting.dll
	/// </summary>
	public enum ProcessorFeature : uint
	{
        FPU,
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
        CLFL,
        DS,
        ACPI,
        MMX,
        FXSR,
        SSE,
        SSE2,
        SS,
        HTT,
        TM1,
        IA64,
        PBE,
        SSE3,
        MONITOR,
        DSCPL,
        VMX,
        EST,
        TM2,
        CNXTID,
        CMPXCHG16B,
        XTPR,
        X86_64,
        XDNX,
        SYSCALL,
        AMDMMX,
        FFXSR,
        RDTSCP,
        AMD3DNOWEXT,
        AMD3DNOW
	}
}
