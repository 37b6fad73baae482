/*
 * Stores the BIOS vendor, version and release date strings as given, and the constructor turns a
 * raw ROM size code into a byte count.
 */
using System;
using eSettings.Model.Library.SMBIOS.Interfaces;

namespace eSettings.Model.Library.SMBIOS.Structures
{
	/// <summary>
	/// Descrition de la structure BIOS.
	/// </summary>
	[Serializable()]
	internal class BIOSInfo : IBIOSInfo
	{
		private string vendor;
		
		/// <summary>
		/// Constructeur de la BIOS.
		/// </summary>
		public string Vendor
		{
			get { return this.vendor; }
			set { this.vendor = value; }
		}

		private string version;

		/// <summary>
		/// Version de la BIOS.
		/// </summary>
		public string Version
		{
			get { return this.version; }
			set { this.version = value; }
		}

		private string releaseDate;

		/// <summary>
		/// Date de création de la BIOS.
		/// </summary>
		public string ReleaseDate
		{
			get { return this.releaseDate; }
			set { this.releaseDate = value; }
		}

		private int romSize;

		/// <summary>
		/// Taille de la BIOS.
		/// </summary>
		public int ROMSize
		{
			get { return this.romSize; }
			set { this.romSize = value; }
		}

		/// <summary>
		/// Constructeur.
		/// </summary>
		public BIOSInfo(string vendor, string version, string releaseDate, int romSize)
		{
			this.vendor = vendor;
			this.version = version;
			this.releaseDate = releaseDate;
			// The code counts 64 KB blocks minus one, so 0 gives 65536 and 15 gives (15 + 1) * 64
			// * 1024 = 1048576. The ROMSize setter stores its value as is, without this
			// conversion.
			this.romSize = (romSize + 1) * 64 * 1024;
		}
	}
}
