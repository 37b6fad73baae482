/*
 * Reports memory sizes as ulong, the memory type and per-slot ISlot entries, and has two settable
 * flags: the usage-monitor switch and Updating.
 */
using System;
using System.Collections.ObjectModel ;

namespace eSettings.Model.ComputerInterface.Component.Memory
{
	public interface IMemory {
		ulong TotalMemorySize { get; } 
		ulong MaxMemorySize { get ; }
		string MemoryType { get ; }
		/// <summary>
		/// SlotCount is declared separately from Slots, so nothing in this contract ties it to
		/// Slots.Count.
		/// </summary>
		uint SlotCount { get; }
		// return collection of slots.
		
		Collection<ISlot>  Slots { get; }
		
		ulong AvailableMemory { get ; }
		bool Ready { get ; }
		
		bool EnableMemoryUsageMonitor { get ; set ; }
		bool Updating { get ; set ; }
	}
	
	public interface ISlot {
		string ID { get; }
		ulong Size { get; }
	}
}
