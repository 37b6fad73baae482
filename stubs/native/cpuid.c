/* Stand-in for the CPUID libraries CPUID.dll and CPUID_64.dll (both mapped here): cpuid() answers
   the CPUID leaves of the processor of the described machine, from cpu.txt:
     Vendor (e.g. GenuineIntel), Name (brand string), Family, Model, Stepping, Cores,
     LogicalProcessors, MaxClockMHz, CurrentClockMHz (optional, else MaxClockMHz),
     L1DataKB, L1InstructionKB, L2KB (per core), L3KB (shared), L1Ways, L2Ways, L3Ways,
     CacheLineBytes, FeaturesEDX and FeaturesECX (leaf 1), ExtFeaturesEDX and ExtFeaturesECX
     (leaf 0x80000001).
   Answered leaves: 0, 1, 4 (deterministic cache parameters), 0x80000000 to 0x80000006; any other
   leaf gives zeros. ProcSpeedCalc() gives the processor clock in MHz. */
#include "machine.h"
#include <stdint.h>
#include <string.h>

#define CPU "cpu.txt"

typedef struct { uint32_t eax, ebx, ecx, edx; } CPUIDARGS;

static uint32_t get(const char *key, long long def)
{
    return (uint32_t)machine_get_int(CPU, key, def);
}

/* Four characters of text from offset into a register, little-endian as CPUID returns them. */
static uint32_t chars(const char *text, size_t offset)
{
    uint32_t r = 0;
    size_t len = strlen(text);
    for (int i = 3; i >= 0; i--)
        r = (r << 8) | (offset + i < len ? (unsigned char)text[offset + i] : 0);
    return r;
}

/* Associativity code of leaves 0x80000005/6 (AMD L2/L3 and Intel L2). */
static uint32_t assoc_code(uint32_t ways)
{
    switch (ways) {
    case 1: return 1;
    case 2: return 2;
    case 4: return 4;
    case 8: return 6;
    case 16: return 8;
    case 32: return 0xA;
    case 48: return 0xB;
    case 64: return 0xC;
    case 96: return 0xD;
    case 128: return 0xE;
    default: return 0xF;
    }
}

static int is_amd(void)
{
    char vendor[16];
    machine_get(CPU, "Vendor", "", vendor, sizeof vendor);
    return strcmp(vendor, "AuthenticAMD") == 0;
}

/* Leaf 4 sub-leaf: L1 data, L1 instruction, L2, L3, then no more caches. */
static void cache_leaf(uint32_t index, CPUIDARGS *a)
{
    static const struct { const char *size, *ways; uint32_t type, level; } caches[] = {
        { "L1DataKB", "L1Ways", 1, 1 }, { "L1InstructionKB", "L1Ways", 2, 1 },
        { "L2KB", "L2Ways", 3, 2 }, { "L3KB", "L3Ways", 3, 3 } };
    uint32_t cores = get("Cores", 1), logical = get("LogicalProcessors", cores);
    uint32_t size, ways, line = get("CacheLineBytes", 64), sharing;
    if (index >= 4 || (size = get(caches[index].size, 0)) == 0) return;
    ways = get(caches[index].ways, 8);
    sharing = caches[index].level == 3 ? logical : logical / (cores ? cores : 1);
    a->eax = caches[index].type | caches[index].level << 5 | 1 << 8 |
             ((sharing ? sharing : 1) - 1) << 14 | ((cores ? cores : 1) - 1) << 26;
    a->ebx = (ways - 1) << 22 | (line - 1);
    a->ecx = size * 1024 / (ways * line) - 1;
    a->edx = caches[index].level == 3 ? 2 : 0;      /* the last level cache includes the lower ones */
}

void cpuid(CPUIDARGS *a)
{
    char vendor[16], brand[64];
    uint32_t leaf = a->eax, sub = a->ecx, family, model;
    memset(a, 0, sizeof *a);
    machine_get(CPU, "Vendor", "", vendor, sizeof vendor);
    machine_get(CPU, "Name", "", brand, sizeof brand);
    switch (leaf) {
    case 0:
        a->eax = 4;
        a->ebx = chars(vendor, 0);
        a->edx = chars(vendor, 4);
        a->ecx = chars(vendor, 8);
        break;
    case 1:
        family = get("Family", 0);
        model = get("Model", 0);
        a->eax = (get("Stepping", 0) & 0xF) | (model & 0xF) << 4 | (family > 0xF ? 0xF : family) << 8 |
                 ((model >> 4) & 0xF) << 16 | (family > 0xF ? family - 0xF : 0) << 20;
        a->ebx = (get("CacheLineBytes", 64) / 8) << 8 | (get("LogicalProcessors", 1) & 0xFF) << 16;
        a->ecx = get("FeaturesECX", 0);
        a->edx = get("FeaturesEDX", 0);
        break;
    case 4:
        cache_leaf(sub, a);
        break;
    case 0x80000000:
        a->eax = 0x80000006;
        break;
    case 0x80000001:
        a->ecx = get("ExtFeaturesECX", 0);
        a->edx = get("ExtFeaturesEDX", 0);
        break;
    case 0x80000002:
    case 0x80000003:
    case 0x80000004:
        a->eax = chars(brand, (leaf - 0x80000002) * 16);
        a->ebx = chars(brand, (leaf - 0x80000002) * 16 + 4);
        a->ecx = chars(brand, (leaf - 0x80000002) * 16 + 8);
        a->edx = chars(brand, (leaf - 0x80000002) * 16 + 12);
        break;
    case 0x80000005:
        if (is_amd()) {
            a->ecx = get("L1DataKB", 0) << 24 | get("L1Ways", 8) << 16 | 1 << 8 | get("CacheLineBytes", 64);
            a->edx = get("L1InstructionKB", 0) << 24 | get("L1Ways", 8) << 16 | 1 << 8 | get("CacheLineBytes", 64);
        }
        break;
    case 0x80000006:
        a->ecx = get("L2KB", 0) << 16 | assoc_code(get("L2Ways", 8)) << 12 | get("CacheLineBytes", 64);
        if (is_amd())
            a->edx = (get("L3KB", 0) / 512) << 18 | assoc_code(get("L3Ways", 16)) << 12 | get("CacheLineBytes", 64);
        break;
    }
}

float ProcSpeedCalc(void)
{
    return (float)machine_get_int(CPU, "CurrentClockMHz", machine_get_int(CPU, "MaxClockMHz", 0));
}
