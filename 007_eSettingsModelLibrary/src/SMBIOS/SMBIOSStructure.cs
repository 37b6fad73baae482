/*
 * Holds one raw SMBIOS structure as read-only data: its type, declared length, handle, formatted
 * byte section and trailing strings, all set once in the constructor.
 */
using System;
using System.Collections.ObjectModel;

namespace eSettings.Model.Library.SMBIOS
{
	[Serializable]
	class SMBIOSStructure
	{
		SMBIOSType type;
		/// <summary>
		/// Stays -1 only on an instance not built through the constructor, which always overwrites
		/// it with the byte length.
		/// </summary>
		int length = -1;
		ushort handle;
		byte[] formattedSection;
		Collection<string> strings;

		public SMBIOSStructure(byte type, byte length, ushort handle,
		  byte[] formattedSection, Collection<string> strings)
		{
			this.type = (SMBIOSType)type;
			this.length = length;
			this.handle = handle;
			this.formattedSection = formattedSection;
			this.strings = strings;
		}

		public SMBIOSType Type
		{
			get { return type; }
		}

		public int Length
		{
			get { return length; }
		}

		public ushort Handle
		{
			get { return handle; }
		}

		public byte[] FormattedSection
		{
			get { return formattedSection; }
		}

		public Collection<string> Strings
		{
			get { return strings; }
		}
	}
}
