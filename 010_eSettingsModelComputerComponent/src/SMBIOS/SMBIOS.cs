/*
 * Reads the raw SMBIOS table through WMI (MSSmBios_RawSMBiosTables), splits it into
 * SMBIOSStructure records and parses the ones it uses into BIOS, system, processor, OEM chipset,
 * memory array and memory device objects. GetSMBIOSRawData walks the table: it reads each 4-byte
 * header, copies the formatted section, collects the trailing strings, and stops at type 127 or
 * when the data runs out. It then dispatches types 0, 1, 4, 11 and 16 to parser methods, either on
 * the thread pool or inline. Memory devices (type 17) are parsed last, because each one attaches
 * to an already parsed memory array with a matching handle. A shared counter tracks outstanding
 * parsers, and Ready turns true when the counter drops back to zero.
 */
using System;
using System.Text;
using System.Threading;
using System.Management;
using eSettings.Logger;
using System.Collections.ObjectModel;
using System.Collections;
using System.Security;
using eSettings.Model.Library;
using eSettings.Model.Computer.Component.Hardware;
using eSettings.Model.ComputerInterface.Component.SMBIOS;
using System.Security.Permissions;

namespace eSettings.Model.Computer.Component.SMBIOS
{
    [Serializable()]
    public class SMBIOS
    {
        /// <summary>
        /// Tells ReadyControl and MemArrayReadyControl whether a parser is being registered or has
        /// finished.
        /// </summary>
        private enum CounterControlOperation
        {
            Increase,
            Decrease
        }

        /// <summary>
        /// Set from the constructor. When true, parsers run on thread-pool threads; when false,
        /// they run one after another on the calling thread.
        /// </summary>
        private bool threadedInit = true;

        // Structure type offset
        private readonly int typeOffset = 0;
        // Structure length offset
        private readonly int lengthOffset = 1;
        // Structure handle offset
        private readonly int handleOffset = 2;

        // vectors that hold SMBIOS structures
        Collection<SMBIOSStructure> smbiosStructures = new Collection<SMBIOSStructure>();
        /// <summary>
        /// Processors and memory arrays may be added from several thread-pool threads at once, so
        /// additions are made under lock(this).
        /// </summary>
        Collection<IProcessorInfo> processors = new Collection<IProcessorInfo>();
        Collection<IPhysicalMemoryArray> memoryArrays = new Collection<IPhysicalMemoryArray>();
        /// <summary>
        /// Number of registered parsers that have not finished. It is raised during dispatch and
        /// lowered at the end of each parser.
        /// </summary>
        int readyCounter = 0;
        /// <summary>
        /// Number of unfinished ParsePhysicalMemoryArray calls. Memory-device parsing waits until
        /// this reaches zero.
        /// </summary>
        int memoryArrayReadyCounter = 0;
        bool ready = false;
        /// <summary>
        /// Checked when types 0, 1 and 11 are dispatched, and set by the matching parser when it
        /// finishes.
        /// </summary>
        bool biosInfoReady = false;
        bool sysInfoReady = false;
        bool oemInfoReady = false;

        /// <summary>
        /// Whole SMBIOS table as returned in the WMI SMBiosData property; null if WMI returned
        /// nothing.
        /// </summary>
        byte[] SMBIOSRawData;
        BIOSInfo biosInfo;
        SystemInfo systemInfo;
        ChipsetInfo chipsetInfo;

        /// <summary>
        /// Passes the threaded flag to WMI.Query along with the callback that does all parsing. No
        /// properties are filled until that callback has run.
        /// </summary>
        public SMBIOS(bool threaded)
        {
            threadedInit = threaded;
            WMI.Query(new WMIQuery("\\root\\WMI", "MSSmBios_RawSMBiosTables",
                new WMIQueryCallBack(GetSMBIOSRawData)),
                threadedInit);
        }

        /// <summary>
        /// Becomes true only when ReadyControl's counter returns to zero. If the table gives no
        /// parsed structures, no Decrease call happens and this stays false.
        /// </summary>
        public bool Ready
        {
            get { lock (this) { return ready; } }
        }
        public IBIOSInfo BIOSInfo
        {
            get { return biosInfo; } 
        }
        public IChipsetInfo OEMChipsetInfo
        {
            get { return chipsetInfo; } 
        }
        public ISystemInfo SystemInfo
        {
            get { return systemInfo; } 
        }
        public Collection<IProcessorInfo> Processors
        {
            get { return processors; } 
        }
        public Collection<IPhysicalMemoryArray> MemoryArrays
        {
            get { return memoryArrays; } 
        }

        /// <summary>
        /// Increase is called before a parser is queued and Decrease at the end of each parser.
        /// Because of this order, the counter cannot reach zero while work is still queued. It is
        /// clamped back to 0 when Ready is set.
        /// </summary>
        private void ReadyControl(CounterControlOperation operation)
        {
            if (operation == CounterControlOperation.Increase)
            {
                lock (this) 
                {   
                    readyCounter++;            
                }
            }
            else if (operation == CounterControlOperation.Decrease)
            {
                lock (this)
                {
                    readyCounter--;

                    if (readyCounter <= 0)
                    {
                        ready = true;
                        LogWrapper.Info("[SMBIOS]: End to retrieve SMBIOS information");
                        readyCounter = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Counts only the type 16 parsers. The polling loop in GetSMBIOSRawData reads it to decide
        /// when memory devices may be processed.
        /// </summary>
        private void MemArrayReadyControl(CounterControlOperation operation)
        {
            if (operation == CounterControlOperation.Increase)
            {
                lock (this)
                {
                    memoryArrayReadyCounter++;
                }
            }
            else if (operation == CounterControlOperation.Decrease)
            {
                lock (this)
                {
                    memoryArrayReadyCounter--;
                }
            }
        }

        /// <summary>
        /// Reads size bytes as a little-endian number; for example, bytes 0x34 0x12 give 0x1234.
        /// Bytes past the end of the formatted section are not read, so a field cut short by a
        /// short structure comes back with its high bytes as zero.
        /// </summary>
        private static ulong GetByteValue(SMBIOSStructure structure, int offset, int size)
        {
            ulong result = 0;
            for (int i = 0; i < size; i++)
            {
                if (offset >= structure.FormattedSection.Length)
                {
                    break;
                }
                result |= ((ulong)structure.FormattedSection[offset]) << (i * 8);
                offset++;
            }

            return result;
        }

        private static String GetString(SMBIOSStructure structure, int offset)
        {
            // SMBIOS string fields hold a 1-based index into the structure's strings, and 0 means
            // no string. A stored 0 gives index -1 and so null, and stored 3 selects Strings[2].
            int index = (int)GetByteValue(structure, offset, 1) - 1;
            if ( index != -1 && 
                structure.Strings != null && 
                index < structure.Strings.Count)
            {
                return structure.Strings[index];
            }

            return null;
        }

        private static byte GetByte(SMBIOSStructure structure, int offset)
        {
            return (byte)GetByteValue(structure, offset, 1);
        }

        /// <summary>
        /// Copies length bytes one at a time through GetByte, so positions beyond the formatted
        /// section come back as 0.
        /// </summary>
        private static byte[] GetByteArray(SMBIOSStructure structure, int offset, int length)
        {
            byte[] array = new byte[length];
            for (int i = 0; i < length; i++)
            {
                array[i] = GetByte(structure, offset + i);
            }

            return array;
        }

        private static ushort GetWord(SMBIOSStructure structure, int offset)
        {
            return (ushort)GetByteValue(structure, offset, 2);
        }

        private static uint GetDword(SMBIOSStructure structure, int offset)
        {
            return (uint)GetByteValue(structure, offset, 4);
        }

        private static ulong GetQWord(SMBIOSStructure structure, int offset)
        {
            return GetByteValue(structure, offset, 8);
        }

        /// <summary>
        /// The copy starts at the structure's type byte, so the 4-byte header is part of the
        /// formatted section. That is why parser offsets count from the start of the structure
        /// (handle at 2, and so on).
        /// </summary>
        private byte[] GetSMBIOSFormattedSection(int offset, int length)
        {
            byte[] result = new byte[length];
            for (int i = 0; i < length; i++)
            {
                result[i] = SMBIOSRawData[offset + i];
            }
            
            return result;
            
        }

        /// <summary>
        /// Reads the null-terminated ASCII strings that follow a formatted section, up to the
        /// double null that ends the set. Returns null rather than an empty collection when the
        /// first string position is empty, so callers must handle null.
        /// </summary>
        private Collection<string> GetSMBIOSUnformattedSectionStrings(int offset)
        {
            Collection<string> result = null;
            ASCIIEncoding encoding = new ASCIIEncoding();

            int length = 0;
            // A zero right after the formatted section means the structure has no strings, and the
            // set is ended by the second zero.
            if (SMBIOSRawData[offset + length] == 0)
            {
                // No strings
                length++;
            }

            // Check if it is the end of strings(double null-byte)
            while (offset + length < SMBIOSRawData.Length && 
                    SMBIOSRawData[offset + length] != 0)
            {
                // Advances length to the next null byte or the end of the table. The current
                // string then spans offset to offset+length-1.
                do
                {
                    length++;
                }
                while (offset + length < SMBIOSRawData.Length && 
                    SMBIOSRawData[offset + length] != 0);

                if (result == null)
                {
                    result = new Collection<string>();
                }
                try
                {
                    result.Add(encoding.GetString(SMBIOSRawData, offset, length));
                }
                catch (ArgumentNullException ex)
                {
                    LogWrapper.DebugFormat(ex.Message);
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    LogWrapper.DebugFormat(ex.Message );
                }

                // Skips the string and its terminating null, so the outer check lands on the first
                // byte of the next string or on the final null.
                offset += length + 1;
                length = 0;
            }

            return result;
        }
    
        /// <summary>
        /// WMI callback that does all the work: it stores the raw table, splits it into structures,
        /// and then runs or queues the parsers. Everything the public properties expose is produced
        /// here.
        /// </summary>
        private void GetSMBIOSRawData(ManagementObjectCollection objects)
        {
            if (objects != null)
            	{
                LogWrapper.Info("[SMBIOS]: Start to get SMBIOS raw data from WMI");
                foreach (ManagementObject current in objects)
                {
                    if (current["SMBiosData"] != null)
                    {
                        // If several objects carry SMBiosData, the last one's table is kept.
                        SMBIOSRawData = current["SMBiosData"] as byte[];
                    }
                    current.Dispose();
                }
                objects.Dispose();
            }

            if (SMBIOSRawData != null)
            {
                LogWrapper.InfoFormat("[SMBIOS] Start to retrieve data entries from SMBIOS raw data. Table length = {0}", SMBIOSRawData.Length.ToString());
                // Travse table until the end(Type 127) to retrieve all structures
                int index = 0;
                byte type, length;
                ushort handle;
                byte[] formattedSection;
                Collection<string> strings = null;
                while (index < SMBIOSRawData.Length)
                {
                    LogWrapper.DebugFormat("[SMBIOS] index = {0}", index.ToString());
                    // Needs at least 4 bytes for type, length and the 2-byte handle; for example,
                    // with a 100-byte table and index 97, 100-97-4 is -1 and the walk stops.
                    if (SMBIOSRawData.Length - index - 4 < 0)
                    {
                        // if remaining data length is not sufficient for a structure header, then stop
                        LogWrapper.Debug("[SMBIOS] The remaining data length is not enough for a structure header. Break.");
                        break;
                    }

                    type = SMBIOSRawData[index + typeOffset];

                    length = SMBIOSRawData[index + lengthOffset];
                    
                    // The handle is little-endian: low byte at offset 2, high byte at offset 3.
                    handle = (ushort)(SMBIOSRawData[index + handleOffset] |
                                        (SMBIOSRawData[index + handleOffset + 1] << 8));

                    LogWrapper.DebugFormat("[SMBIOS] Structure type = {0}", type.ToString());
                    LogWrapper.DebugFormat("[SMBIOS] The length of the formatted section = {0}", length.ToString());
                    LogWrapper.DebugFormat("[SMBIOS] Structure handle = {0}", handle.ToString());

                    // The formatted length includes the header, so this checks that the whole
                    // formatted section fits in the remaining bytes.
                    if (SMBIOSRawData.Length - index - length < 0)
                    {
                        // if remaining data length is not sufficient for the formatted data in the structure, then give up
                        LogWrapper.Debug("[SMBIOS] The remaining data length is not enough for the formatted section. Break.");
                        break;
                    }

                    // Get the formatted section
                    LogWrapper.Debug("[SMBIOS] Get the formatted section");
                    formattedSection = GetSMBIOSFormattedSection(index, length);                                       
                    // Get the unformatted section -- strings
                    LogWrapper.Debug("[SMBIOS] Get strings in the unformatted section");
                    strings = GetSMBIOSUnformattedSectionStrings(index + length);
                    //Insert structures into a collection for later processing 
                    LogWrapper.Debug("[SMBIOS] Insert the current structure into the collection");
                    // The structure is kept before the type check, so the type 127 end marker is
                    // also in the collection.
                    smbiosStructures.Add(new SMBIOSStructure(type, length, handle, formattedSection, strings));

                    // check if it is the end of the structure table (type 127)
                    if (type == 127)
                    {
                        LogWrapper.Debug("[SMBIOS] Break the loop since the end of the table (TYPE127) is found");
                        break;
                    }

                    // Move index to the start of the next structure
                    LogWrapper.Debug("[SMBIOS] Move current index to the start of the next structure");
                    // Next structure = formatted length + each string with its null + the final
                    // null. For example, length 24 with strings "A" and "BC" moves index by 24 + 2
                    // + 3 + 1 = 30.
                    index += length;
                    if (strings != null && strings.Count > 0)
                    {
                        foreach (string str in strings)
                        {
                            index += str.Length + 1; // 1 is the terminating null character of each string
                        }
                        index += 1; // plus another null character
                    }
                    else
                    {
                        LogWrapper.DebugFormat("[SMBIOS] No strings found");
                        // With no strings, the unformatted section is just the two null bytes.
                        index += 2;
                    }
                }
            }

            int pmCount = 0;
            int mdCount = 0;
            if (smbiosStructures.Count > 0)
            {
                // Holds pairs: a WaitCallback at each even index and its SMBIOSStructure at the
                // next odd index. The dispatch loops below step by 2 and rely on this layout.
                ArrayList callbacks = new ArrayList();
                // Type 17 structures are held back here so they are parsed only after the memory
                // arrays exist.
                ArrayList memoryDevices = new ArrayList();
                for (int i = 0; i < smbiosStructures.Count; i++)
                {
                    switch (smbiosStructures[i].Type)
                    {
                        case SMBIOSTYPE.TYPE000:
                            if (biosInfoReady == false)
                            {
                                ReadyControl(CounterControlOperation.Increase);
                                callbacks.Add(new WaitCallback(ParseBIOSInfo));
                                callbacks.Add(smbiosStructures[i]);
                            }
                            break;
                        case SMBIOSTYPE.TYPE001:
                            if (sysInfoReady == false)
                            {
                                ReadyControl(CounterControlOperation.Increase);
                                callbacks.Add(new WaitCallback(ParseSystemInfo));
                                callbacks.Add(smbiosStructures[i]);
                            }
                            break;
                        case SMBIOSTYPE.TYPE002:
                            break;
                        case SMBIOSTYPE.TYPE003:
                            break;
                        case SMBIOSTYPE.TYPE004:
                            ReadyControl(CounterControlOperation.Increase);
                            callbacks.Add(new WaitCallback(ParseProcessorInfo));
                            callbacks.Add(smbiosStructures[i]);
                            break;
                        case SMBIOSTYPE.TYPE011:
                            if (oemInfoReady == false)
                            {
                                ReadyControl(CounterControlOperation.Increase);
                                callbacks.Add(new WaitCallback(ParseOEMChipsetInfo));
                                callbacks.Add(smbiosStructures[i]);
                            }
                            break;
                        case SMBIOSTYPE.TYPE016:
                            pmCount++;
                            LogWrapper.DebugFormat("[SMBIOS] Get structure 16 - physical memory array. count={0}", pmCount.ToString());
                            // Counted in both counters, so Ready waits for it and memory-device
                            // parsing waits for it too.
                            ReadyControl(CounterControlOperation.Increase);
                            MemArrayReadyControl(CounterControlOperation.Increase);
                            callbacks.Add(new WaitCallback(ParsePhysicalMemoryArray));
                            callbacks.Add(smbiosStructures[i]);
                            break;
                        case SMBIOSTYPE.TYPE017:
                            mdCount++;
                            LogWrapper.DebugFormat("[SMBIOS] Get structure 17 - Memory device. count={0}", mdCount.ToString());
                            // The overall counter is raised now, so Ready also waits for the
                            // memory devices that are parsed later on this thread.
                            ReadyControl(CounterControlOperation.Increase);
                            memoryDevices.Add(smbiosStructures[i]);
                            break;
                        default:
                            break;
                    }
                }
                LogWrapper.DebugFormat("[SMBIOS] memory device count={0}", memoryDevices.Count.ToString());

                if (threadedInit)
                {
                    for (int i = 0; i < callbacks.Count; i += 2)
                    {
                        ThreadPool.QueueUserWorkItem(callbacks[i] as WaitCallback, 
                            callbacks[i + 1] as SMBIOSStructure);
                    }

                    // Polls every 50 ms until every queued ParsePhysicalMemoryArray has lowered
                    // the memory-array counter. Only then can devices find their array by handle.
                    while (memoryArrayReadyCounter > 0)
                    {
                        LogWrapper.DebugFormat("[SMBIOS] Postpone the processing of memory devices...");

                        Thread.Sleep(50);
                    }

                    foreach (object tmp in memoryDevices)
                    {
                        ParseMemoryDevice(tmp as SMBIOSStructure);
                    }
                }
                else
                {                 
                    // Inline path: parsers run in table order on this thread, so all arrays are
                    // parsed before the devices that follow.
                    for (int i = 0; i < callbacks.Count; i += 2)
                    {
                        (callbacks[i] as WaitCallback)(callbacks[i + 1] as SMBIOSStructure);
                    }

                    foreach (object tmp in memoryDevices)
                    {
                        ParseMemoryDevice(tmp as SMBIOSStructure);
                    }
                }
            }
        }

        /// <summary>
        /// Builds BIOSInfo from the string fields at offsets 5 and 8, marks the BIOS as done, and
        /// lowers the ready counter even when obj is not a structure.
        /// </summary>
        private void ParseBIOSInfo(object obj)
        {
            LogWrapper.Info("[SMBIOS]: Start to parse BIOS information");
            SMBIOSStructure structure = obj as SMBIOSStructure;
            if (structure != null)
            {
                // Get BIOS information
                // Version  - Offset 0x05(1)
                // Date     - Offset 0x08(1)
                biosInfo = new BIOSInfo(GetString(structure, 5), GetString(structure, 8));
            }
            biosInfoReady = true;
            ReadyControl(CounterControlOperation.Decrease);
            LogWrapper.DebugFormat("[SMBIOS] BIOS version      = {0}", biosInfo.Version);
            LogWrapper.DebugFormat("[SMBIOS] BIOS release date = {0}", biosInfo.ReleaseDate);

            LogWrapper.Info("[SMBIOS]: End to parse BIOS information, readyCounter = " + readyCounter.ToString());
            
        }

        private void ParseSystemInfo(object obj)
        {
            LogWrapper.Info("[SMBIOS]: Start to parse system information");
            SMBIOSStructure structure = obj as SMBIOSStructure;
            if (structure != null)
            {
                // Passes the 16 bytes from offset 8 of the type 1 structure, which is the system
                // UUID field in the SMBIOS layout.
                systemInfo = new SystemInfo(GetByteArray(structure, 8, 16));

            }
            sysInfoReady = true;
            ReadyControl(CounterControlOperation.Decrease);

            LogWrapper.Info("[SMBIOS]: End to parse system information, readyCounter = " + readyCounter.ToString());

        }

        private void ParseProcessorInfo(object obj)
        {
            LogWrapper.Info("[SMBIOS]: Start to parse processor information");
            SMBIOSStructure structure = obj as SMBIOSStructure;
            if (structure != null)
            {
                // Uses the word at offset 18, which the log line labels the external clock; one
                // ProcessorInfo is added per type 4 structure.
                ProcessorInfo processorInfo =new ProcessorInfo(GetWord(structure, 18));
                LogWrapper.DebugFormat("[SMBIOS] processor external clock = {0}", processorInfo.ExternalClock.ToString());                  
                lock (this)
                {
                    processors.Add(processorInfo);
                }
            }
            ReadyControl(CounterControlOperation.Decrease);

            LogWrapper.Info("[SMBIOS]: End to parse processor information, readyCounter = " + readyCounter.ToString());

        }

        private void ParseOEMChipsetInfo(object obj)
        {
            LogWrapper.Info("[SMBIOS]: Start to parse OEM chipset information");
            SMBIOSStructure structure = obj as SMBIOSStructure;
            if (structure != null)
            {
                // Only the first OEM string is used, as the chipset name; with no strings,
                // chipsetInfo is left as it was.
                if (structure.Strings != null && structure.Strings.Count > 0)
                {
                    chipsetInfo = new ChipsetInfo(structure.Strings[0]);
                }
            }
            oemInfoReady = true;
            ReadyControl(CounterControlOperation.Decrease);
            LogWrapper.DebugFormat("[SMBIOS]: Chipset name = {0}", chipsetInfo != null ? chipsetInfo.ChipsetName : null);
            LogWrapper.InfoFormat("[SMBIOS]: End to parsie OEM chipset information, readyCounter = {0}", readyCounter.ToString());
        }

        /// <summary>
        /// Each type 16 structure becomes one PhysicalMemoryArray. Both counters are lowered at the
        /// end, whether or not a structure was passed.
        /// </summary>
        private void ParsePhysicalMemoryArray(object obj)
        {
            LogWrapper.Info("[SMBIOS]: Start to parse physical memory array");
            SMBIOSStructure structure = obj as SMBIOSStructure;
            if (structure != null)
            {
                // Handle   - Offset 0x02(2)
                // Location - Offset 0x04(1)
                // Use      - Offset 0x05(1)
                // Etc. higher MEC memory    - Offset 0x06(1)
                // Max capacity              - Offset 0x07(4)
                // Num memory devices        - Offset 0x0D(2)
                PhysicalMemoryArray pm = new PhysicalMemoryArray(GetWord(structure, 2),
                                                                 GetByte(structure, 4),
                                                                 GetByte(structure, 5),
                                                                 GetByte(structure, 6),
                                                                 GetDword(structure, 7),
                                                                 GetWord(structure, 13));
                lock (this)
                {
                    memoryArrays.Add(pm);
                }

                LogWrapper.DebugFormat("[SMBIOS] Memroy array handle          = {0}", pm.Handle.ToString());
                LogWrapper.DebugFormat("[SMBIOS] Memroy array location        = {0}", pm.Location);
                LogWrapper.DebugFormat("[SMBIOS] Memroy array use             = {0}", pm.Use.ToString());
                LogWrapper.DebugFormat("[SMBIOS] Memroy array max capacity    = {0}", pm.MaxCapacity.ToString());
            }
            else
            {
                LogWrapper.Info("[SMBIOS]:SMBIOS structure is null");
            }
            ReadyControl(CounterControlOperation.Decrease);
            MemArrayReadyControl(CounterControlOperation.Decrease);
            LogWrapper.Info("[SMBIOS]: End to parse physical memory array, MemArrayReadyCounter = " + memoryArrayReadyCounter.ToString());
        }

        /// <summary>
        /// Builds a MemoryDevice from the type 17 fields. The word at offset 4 is its memory array
        /// handle, which is compared with each parsed array's Handle.
        /// </summary>
        private void ParseMemoryDevice(object obj)
        {
            LogWrapper.Info("[SMBIOS]: Start to parse memory devices");
            SMBIOSStructure structure = obj as SMBIOSStructure;
            if (structure != null)
            {
                MemoryDevice md = new MemoryDevice(GetWord(structure, 4),
                                                   GetWord(structure, 8),
                                                   GetWord(structure, 10),
                                                   GetWord(structure, 12),
                                                   GetByte(structure, 14),
                                                   GetString(structure, 16),
                                                   GetString(structure, 17),
                                                   GetByte(structure, 18),
                                                   GetWord(structure, 19), 
                                                   GetWord(structure, 21),
                                                   GetString(structure, 23),
                                                   GetString(structure, 24),
                                                   GetString(structure, 25),
                                                   GetString(structure, 26));
                LogWrapper.InfoFormat("[SMBIOS] The size of the memory device = {0}", md.Size);
                LogWrapper.InfoFormat("[SMBIOS] The handle of the memory device = {0}", md.PhysicalMemoryArrayHandle.ToString());
                LogWrapper.InfoFormat("[SMBIOS] The bank locator of the memory device = {0}", md.BankLocator.ToString());
                LogWrapper.InfoFormat("[SMBIOS] The memory type of the memory device = {0}", md.MemoryType.ToString());
                
                // The device is added only to the first array whose handle matches; if no array
                // matches, it is not kept anywhere, but the ready counter is still lowered.
                foreach (PhysicalMemoryArray array in memoryArrays)
                {
                    if (array.Handle == md.PhysicalMemoryArrayHandle)
                    {
                        lock (this)
                        {
                            array.MemoryDevices.Add(md);
                            LogWrapper.InfoFormat("[SMBIOS] The number of memory devices = {0}", array.MemoryDevices.Count);
                            LogWrapper.InfoFormat("[SMBIOS] Last added was {0}, with size {1}", md.BankLocator, md.Size);
                            break;
                        }
                    }
                }
                               
            }
            ReadyControl(CounterControlOperation.Decrease);
            LogWrapper.Info("[SMBIOS]: End of parsing memory devices, readyCounter = " + readyCounter.ToString());
        }


    }
}
