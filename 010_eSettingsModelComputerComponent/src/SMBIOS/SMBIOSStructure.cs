/*
 * Holds one parsed SMBIOS table entry: its type, formatted length, handle, the formatted bytes
 * including the 4-byte header, and its string set. SMBIOS builds one per table entry and hands it
 * to the parser methods. Every value is set in the constructor and exposed only through getters.
 */
using System;
using System.Collections.ObjectModel;

namespace eSettings.Model.Computer.Component.SMBIOS
{
    [Serializable()]
    //Structure defination stores the necessary information to query later on
    class SMBIOSStructure
    {
        public SMBIOSStructure(byte type, byte length, ushort handle,
                                byte[] formattedSection, Collection<String> strings)
        {
            // The raw type byte is cast directly, so a byte with no named SMBIOSTYPE member is
            // kept as an unnamed enum value.
            this.type = (SMBIOSTYPE )type;
            this.length = length;
            this.handle = handle;
            this.formattedSection = formattedSection;
            this.strings = strings;
        }

        private SMBIOSTYPE type;
        public SMBIOSTYPE Type
        {
            get { return type; }
        }

        private int length = -1;
        public int Length
        {
            get { return length; }
        }

        private ushort handle;
        public ushort Handle
        {
            get { return handle; }
        }

        private byte[] formattedSection;
        public byte[] FormattedSection
        {
            get { return formattedSection; }
        }
        /// <summary>
        /// Null when the structure has no strings; otherwise it holds the strings in order, for
        /// 1-based string indexes.
        /// </summary>
        private Collection<String> strings;
        public Collection<String> Strings
        {
            get { return strings; }
        }
    }
}
