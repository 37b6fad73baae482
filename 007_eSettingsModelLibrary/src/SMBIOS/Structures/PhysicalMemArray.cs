/*
 * Holds one physical memory array record built from raw byte codes. The constructor turns the
 * location and error-correction codes into display strings and casts the usage code to
 * MemoryUsage. It copies the handle, capacity and device count unchanged. Every value except the
 * device list can later be replaced through its setter, and callers fill the device list by adding
 * to it.
 */
using System;
using System.Collections.ObjectModel;
using eSettings.Model.Library.SMBIOS.Interfaces;

namespace eSettings.Model.Library.SMBIOS.Structures
{
	/// <summary>
	/// Description résumée de PhysicalMemArray.
	/// </summary>
	[Serializable()]
	internal class PhysicalMemArray : IPhysicalMemArray
	{
		private ushort handle;

		/// <summary>
		/// Identifiant de la structure.
		/// </summary>
		public ushort Handle
		{
			get { return this.handle; }
			set { this.handle = value; }
		}

		private string location;

		/// <summary>
		/// Emplacement physique de la mémoire.
		/// </summary>
		public string Location
		{
			get { return this.location; }
			set { this.location = value; }
		}

		/// <summary>
		/// Starts as MemoryUsage.UNKNOWN, but the constructor always overwrites it.
		/// </summary>
		private MemoryUsage use = MemoryUsage.UNKNOWN;

		/// <summary>
		/// Usage du slot de mémoire.
		/// </summary>
		public MemoryUsage Use
		{
			get { return this.use; }
			set { this.use = value; }
		}

		private string errorCorrection;

		/// <summary>
		/// Type de correction d'erreurs de la mémoire.
		/// </summary>
		public string ErrorCorrection
		{
			get { return this.errorCorrection; }
			set { this.errorCorrection = value; }
		}

		private uint maxCapacity;
		
		/// <summary>
		/// Capacité maximum, en kilo octets.
		/// </summary>
		public uint MaxCapacity
		{
			get { return this.maxCapacity; }
			set { this.maxCapacity = value; }
		}
				
		/// <summary>
		/// Widened from the constructor's ushort, so as built it lies in 0 to 65535; the setter can
		/// later store any int, including negatives.
		/// </summary>
		private int memDevicesNumber;

		/// <summary>
		/// Nombre de barrettes de mémoire physiques.
		/// </summary>
		public int MemDevicesNumber
		{
			get { return this.memDevicesNumber; }
			set { this.memDevicesNumber = value; }
		}

		/// <summary>
		/// Created empty for every instance, and the constructor adds nothing to it. No code here
		/// ties its Count to MemDevicesNumber.
		/// </summary>
		private Collection<IMemDevice> memDevices = new Collection<IMemDevice>();

		/// <summary>
		/// Liste des barrettes de mémoire.
		/// </summary>
		public Collection<IMemDevice> MemDevices
		{
			get { return this.memDevices; }
		}


		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="handle">Actuel</param>
		/// <param name="location">Actuel</param>
		/// <param name="use">Actuel</param>
		/// <param name="errorCorrection">Actuel</param>
		/// <param name="maxCapacity">Actuel</param>
		/// <param name="memDevicesNumber">Actuel</param>
		public PhysicalMemArray(ushort handle, byte location, byte use, byte errorCorrection, uint maxCapacity, ushort memDevicesNumber)
		{
			this.handle = handle;

			// Codes 0x01 to 0x0E each map to a fixed string, so 0x03 gives "System board or
			// motherboard". 0x00 and any code from 0x0F up fall to the default and read "Unknown",
			// the same text as code 0x02.
			switch(location)
			{
				case 0x01 : 
					this.location = "Other";
					break;
					
				case 0x02 : 
					this.location = "Unknown";
					break;
					
				case 0x03 : 
					this.location = "System board or motherboard";
					break;
					
				case 0x04 : 
					this.location = "ISA add-on card";
					break;
					
				case 0x05 : 
					this.location = "EISA add-on card";
					break;
					
				case 0x06 : 
					this.location = "PCI add-on card";
					break;
					
				case 0x07 : 
					this.location = "MCA add-on card";
					break;
					
				case 0x08 : 
					this.location = "PCMCIA add-on card";
					break;
					
				case 0x09 : 
					this.location = "Proprietary add-on card";
					break;
					
				case 0x0A : 
					this.location = "NuBus";
					break;
					
				case 0x0B : 
					this.location = "PC98/C20 add-on card";
					break;
					
				case 0x0C : 
					this.location = "PC98/C24 add-on card";
					break;
					
				case 0x0D : 
					this.location = "PC98/E add-on card";
					break;
					
				case 0x0E : 
					this.location = "PC98/Local add-on card";
					break;

				default :
					this.location = "Unknown";
					break;
			}

			// Any byte is cast straight to MemoryUsage with no range check, so a code that matches
			// no named member is kept as its plain number.
			this.use = (MemoryUsage) use;

			// This switch has no default, unlike the location switch, so codes outside 0x01 to
			// 0x07 leave ErrorCorrection null rather than "Unknown".
			switch(errorCorrection)
			{	
				case 0x01 : 
					this.errorCorrection = "Other";
					break;
					
				case 0x02 : 
					this.errorCorrection = "Unknown";
					break;
					
				case 0x03 : 
					this.errorCorrection = "None";
					break;
					
				case 0x04 : 
					this.errorCorrection = "Parity";
					break;
					
				case 0x05 : 
					this.errorCorrection = "Single-bit ECC";
					break;
					
				case 0x06 : 
					this.errorCorrection = "Multi-bit ECC";
					break;
					
				case 0x07 : 
					this.errorCorrection = "CRC";
					break;
			}

			this.maxCapacity = maxCapacity;
			this.memDevicesNumber = memDevicesNumber;
		}
	}
}
