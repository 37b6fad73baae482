/*
 * Holds one processor's SMBIOS details as a serializable value object. The constructor does all
 * the decoding: it turns the raw type, family and upgrade bytes into enum values, the voltage byte
 * into readable text and the status byte into separate socket and CPU status fields. After that
 * the properties only store and return values, so setting one never re-derives another.
 */
using System;
using System.Linq;
using System.Text;
using eSettings.Model.Library.SMBIOS.Interfaces;

namespace eSettings.Model.Library.SMBIOS.Structures
{
    [Serializable]
    class ProcessorInfo : IProcessorInfo
    {
        #region Public Properties
        string socketDesignation;

        public string SocketDesignation
        {
            get { return socketDesignation; }
            set { socketDesignation = value; }
        }

        ProcessorType processorType = ProcessorType.UNKNOWN;
        public ProcessorType ProcessorType
        {
            get { return processorType; }
            set { processorType = value; }
        }

        ProcessorFamily processorFamily = ProcessorFamily.UNKNOWN;
        public ProcessorFamily ProcessorFamily
        {
            get { return processorFamily; }
            set { processorFamily = value; }
        }

        string manufacturer;

        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }
        UInt64 id;

        public ulong ID
        {
            get { return id; }
            set { id = value; }
        }
        string version;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        string voltage;

        public string Voltage
        {
            get { return voltage; }
            set { voltage = value; }
        }
        UInt16 externalClock;

        public ushort ExternalClock
        {
            get { return externalClock; }
            set { externalClock = value; }
        }
        UInt16 maxSpeed;

        public ushort MaxSpeed
        {
            get { return maxSpeed; }
            set { maxSpeed = value; }
        }
        UInt16 currentSpeed;

        public ushort CurrentSpeed
        {
            get { return currentSpeed; }
            set { currentSpeed = value; }
        }
        SocketStatus socketStatus;

        public SocketStatus SocketStatus
        {
            get { return socketStatus; }
            set { socketStatus = value; }
        }
        CPUStatus cpuStatus;

        public CPUStatus CPUStatus
        {
            get { return cpuStatus; }
            set { cpuStatus = value; }
        }
        ProcessorUpgrade processorUpgrade = ProcessorUpgrade.UNKNOWN;

        public ProcessorUpgrade ProcessorUpgrade
        {
            get { return processorUpgrade; }
            set { processorUpgrade = value; }
        }
        string serial;

        public string Serial
        {
            get { return serial; }
            set { serial = value; }
        }
        string assetTag;

        public string AssetTag
        {
            get { return assetTag; }
            set { assetTag = value; }
        }
        string partNumber;

        public string PartNumber
        {
            get { return partNumber; }
            set { partNumber = value; }
        }
        #endregion

        /// <summary>
        /// Byte arguments are cast straight to their enums with no range check, so a byte with no
        /// named member keeps its raw number as the enum value.
        /// </summary>
        public ProcessorInfo(string socketDesignation, byte processorType, byte processorFamily, string manufacturer, UInt64 id, string version, byte voltage, UInt16 externalClock, UInt16 maxSpeed, UInt16 currentSpeed, Byte status, byte processorUpgrade, string serial, string assetTag, string partNumber)
        {
            //SocketDesignation
            this.socketDesignation = socketDesignation;

            //Processor Type
            this.processorType = (ProcessorType)processorType;
            //Processor Family
            this.processorFamily = (ProcessorFamily)processorFamily;

            //Manufacturer
            this.manufacturer = manufacturer;

            // The ID is kept as the raw 64-bit value, without being split into fields.
            this.id = id;
            this.version = version;
            // Bit 7 chooses the encoding. When it is set, the low seven bits hold the present
            // voltage in tenths of a volt, so 0x8C gives 0x0C = 12 and the text "1.20V".
            bool voltageCapabilities = (voltage & 0x80) == 0x80;
            if (voltageCapabilities)
            {
                this.voltage = String.Format("{0:F2}V", (voltage & 0x7f) / 10d);
            }
            else
            {
                // Otherwise bits 0 to 2 each flag one supported voltage, listed low bit first and
                // joined by commas. 0x03 gives "5.00V, 3.30V", and a byte with none of those bits
                // set gives an empty string.
                StringBuilder vC = new StringBuilder();
                // Shifting the parameter right on each pass lets the same bit-0 test read bits 0,
                // 1 and 2 in turn; higher bits are never examined.
                for (int v = 0; v < 3; v++, voltage >>= 1)
                {
                    if ((voltage & 1) == 1)
                    {
                        if (vC.Length > 0)
                            vC.Append(", ");

                        switch (v)
                        {
                            case 0:
                                vC.Append("5.00V");
                                break;
                            case 1:
                                vC.Append("3.30V");
                                break;
                            case 2:
                                vC.Append("2.90V");
                                break;
                        }
                    }
                }
                this.voltage = vC.ToString();
            }
            this.externalClock = externalClock;
            this.maxSpeed = maxSpeed;
            this.currentSpeed = currentSpeed;

            // The top two bits become the socket status and the low six the CPU status; for
            // example 0x41 yields socket status 1 and CPU status 1.
            socketStatus = (SocketStatus)((status & 0xC0) >> 6);
            cpuStatus = (CPUStatus)(status & 0x3f);

            this.processorUpgrade = (ProcessorUpgrade)processorUpgrade;

            // The strings are stored exactly as passed, null included.
            this.serial = serial;
            this.assetTag = assetTag;
            this.partNumber = partNumber;
        }
    }

}
