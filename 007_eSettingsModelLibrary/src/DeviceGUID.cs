using System;
using System.Text;

namespace eSettings.Model.Library
{
    /// <summary>
    /// Device GUID Definitions
    /// ref:msdn -SetupDiClassGuidsFromName
    /// </summary>
    public class DeviceGUID
    {
        /// <summary>
        /// Battery
        /// </summary>
        private readonly static Guid battery = new Guid("72631e54-78a4-11d0-bcf7-00aa00b7b32a");

        /// <summary>
        /// Biometric
        /// </summary>
        private readonly static Guid biometric = new Guid("53D29EF7-377C-4D14-864B-EB3A85769359");

        /// <summary>
        /// Bluetooth
        /// </summary>
        private readonly static Guid bluetooth = new Guid("e0cbf06c-cd8b-4647-bb8a-263b43f0f974");

        /// <summary>
        /// Cdrom
        /// </summary>

        private readonly static Guid cdrom = new Guid("4d36e965-e325-11ce-bfc1-08002be10318");

        /// <summary>
        /// DiskDrive
        /// </summary>
        private readonly static Guid diskDrive = new Guid("4d36e967-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// Display
        /// </summary>
        private readonly static Guid display = new Guid("4d36e968-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// Fdc
        /// </summary>
        private readonly static Guid fdc = new Guid("4d36e969-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// Floppy Disk
        /// </summary>
        private readonly static Guid floppyDisk = new Guid("4d36e980-e325-11ce-bfc1-08002be10318");

        /// <summary>
        /// Hdc
        /// </summary>
        private readonly static Guid hdc = new Guid("4d36e96a-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// HidClass
        /// </summary>
        private readonly static Guid hidClass = new Guid("745a17a0-74d3-11d0-b6fe-00a0c90f57da");

        /// <summary>
        /// Ieee1284dot4
        /// </summary>
        private readonly static Guid ieee1284dot4 = new Guid("48721b56-6795-11d2-b1a8-0080c72e74a2");

        /// <summary>
        /// Ieee1284dot4Print
        /// </summary>
        private readonly static Guid ieee1284dot4Print = new Guid("49ce6ac8-6f86-11d2-b1e5-0080c72e74a2");

        /// <summary>
        /// Ieee1394_61883
        /// </summary>
        private readonly static Guid ieee1394_61883 = new Guid("7ebefbc0-3200-11d2-b4c2-00a0c9697d07");

        /// <summary>
        /// Ieee1394_avc
        /// </summary>
        private readonly static Guid ieee1394_avc = new Guid("c06ff265-ae09-48f0-812c-16753d7cba83");

        /// <summary>
        /// Ieee1394_sbp2
        /// </summary>
        private readonly static Guid ieee1394_sbp2 = new Guid("d48179be-ec20-11d1-b6b8-00c04fa372a7");

        /// <summary>
        /// Ieee1394
        /// </summary>
        private readonly static Guid ieee1394 = new Guid("6bdd1fc1-810f-11d0-bec7-08002be2092f");

        /// <summary>
        /// Image
        /// </summary>
        private readonly static Guid image = new Guid("6bdd1fc6-810f-11d0-bec7-08002be2092f");

        /// <summary>
        /// Infrared
        /// </summary>
        private readonly static Guid infrared = new Guid("6bdd1fc5-810f-11d0-bec7-08002be2092f");

        /// <summary>
        /// Keyboard
        /// </summary>
        private readonly static Guid keyboard = new Guid("4d36e96b-e325-11ce-bfc1-08002be10318");

        /// <summary>
        /// MediumChanger
        /// </summary>
        private readonly static Guid mediumChanger = new Guid("ce5939ae-ebde-11d0-b181-0000f8753ec4");

        /// <summary>
        /// Mtd
        /// </summary>
        private readonly static Guid mtd = new Guid("4d36e970-e325-11ce-bfc1-08002be10318");

        /// <summary>
        /// Modem
        /// </summary>
        private readonly static Guid modem = new Guid("4d36e96d-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// Monitor
        /// </summary>
        private readonly static Guid monitor = new Guid("4d36e96e-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// Mouse
        /// </summary>
        private readonly static Guid mouse = new Guid("4d36e96f-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// Multifunction
        /// </summary>
        private readonly static Guid multifunction = new Guid("4d36e971-e325-11ce-bfc1-08002be10318");

        /// <summary>
        /// Media
        /// </summary>
        private readonly static Guid media = new Guid("4d36e96c-e325-11ce-bfc1-08002be10318");

        /// <summary>
        /// MultiPortSerial
        /// </summary>
        private readonly static Guid multiPortSerial = new Guid("50906cb8-ba12-11d1-bf5d-0000f805f530");

        /// <summary>
        /// Net
        /// </summary>
        private readonly static Guid net = new Guid("4d36e972-e325-11ce-bfc1-08002be10318");

        /// <summary>
        /// NetClient
        /// </summary>
        private readonly static Guid netClient = new Guid("4d36e973-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// NetService
        /// </summary>
        private readonly static Guid netService = new Guid("4d36e974-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// NetTrans
        /// </summary>
        private readonly static Guid netTrans = new Guid("4d36e975-e325-11ce-bfc1-08002be10318");


        /// <summary>
        /// SecurityAccelerator
        /// </summary>
        private readonly static Guid securityAccelerator = new Guid("268c95a1-edfe-11d3-95c3-0010dc4050a5");

        /// <summary>
        /// Pcmcia
        /// </summary>
        private readonly static Guid pcmcia = new Guid("4d36e977-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// Ports
        /// </summary>
        private readonly static Guid ports = new Guid("4d36e978-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// Printer
        /// </summary>
        private readonly static Guid printer = new Guid("4d36e979-e325-11ce-bfc1-08002be10318");

        /// <summary>
        /// PnpPrinter
        /// </summary>
        private readonly static Guid pnpPrinter = new Guid("4658ee7e-f050-11d1-b6bd-00c04fa372a7");

        /// <summary>
        /// Processor
        /// </summary>
        private readonly static Guid processor = new Guid("50127dc3-0f36-415e-a6cc-4cb3be910b65");

        /// <summary>
        /// ScsiAdapter
        /// </summary>
        private readonly static Guid scsiAdapter = new Guid("4d36e97b-e325-11ce-bfc1-08002be10318");

        /// <summary>
        /// SmartCardReader
        /// </summary>
        private readonly static Guid smartCardReader = new Guid("50dd5230-ba8a-11d1-bf5d-0000f805f530");
        /// <summary>
        /// Volume
        /// </summary>
        private readonly static Guid volume = new Guid("71a27cdd-812a-11d0-bec7-08002be2092f");

        /// <summary>
        /// System
        /// </summary>
        private readonly static Guid system = new Guid("4d36e97d-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// TapeDrive
        /// </summary>
        private readonly static Guid tapeDrive = new Guid("6d807884-7d21-11cf-801c-08002be10318");
        /// <summary>
        /// USB
        /// </summary>
        private readonly static Guid usb = new Guid("36fc9e60-c465-11cf-8056-444553540000");

        /// <summary>
        /// Wceusbs(USB)
        /// </summary>
        private readonly static Guid wceusbs = new Guid("25dbce51-6c8f-4a72-8a6d-b54c2b4fc835");

        /// <summary>
        /// Adapter
        /// </summary>
        private readonly static Guid adapter = new Guid("4d36e964-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// ApmSupport
        /// </summary>
        private readonly static Guid apmSupport = new Guid("d45b1c18-c8fa-11d1-9f77-0000f805f530");
        /// <summary>
        /// Computer
        /// </summary>
        private readonly static Guid computer = new Guid("4d36e966-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// Decoder
        /// </summary>
        private readonly static Guid decoder = new Guid("6bdd1fc2-810f-11d0-bec7-08002be2092f");
        /// <summary>
        /// GPS
        /// </summary>
        private readonly static Guid gps = new Guid("6bdd1fc3-810f-11d0-bec7-08002be2092f");
        /// <summary>
        /// Ieee1394_d
        /// </summary>
        private readonly static Guid ieee1394_debug = new Guid("66f250d6-7801-4a64-b139-eea80a450b24");
        /// <summary>
        /// Ieee1394_e
        /// </summary>
        private readonly static Guid ieee1394_enum = new Guid("c459df55-db08-11d1-b009-00a0c9081ff6");
        /// <summary>
        /// NoDriver
        /// </summary>
        private readonly static Guid noDriver = new Guid("4d36e976-e325-11ce-bfc1-08002be10318");

        /// <summary>
        /// LegacyDriver
        /// </summary>
        private readonly static Guid legacyDriver = new Guid("8ecc055d-047f-11d1-a537-0000f8753ed1");
        /// <summary>
        /// Unknown
        /// </summary>
        private readonly static Guid unknown = new Guid("4d36e97e-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// PrinterUpgrade
        /// </summary>
        private readonly static Guid printerUpgrade = new Guid("4d36e97a-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// Sound
        /// </summary>
        private readonly static Guid sound = new Guid("4d36e97c-e325-11ce-bfc1-08002be10318");
        /// <summary>
        /// VolumeSnapshot
        /// </summary>
        private readonly static Guid volumeSnapshot = new Guid("533c5b84-ec70-11d2-9505-00c04F79deaf");
        /// <summary>
        /// BluetoothBTW
        /// </summary>
        private readonly static Guid bluetoothBTW = new Guid("95c7a0a0-3094-11d7-a202-00508b9d7d5a");

        public static Guid GUID_BTHPORT_DEVICE_INTERFACE = new Guid("0850302A-B344-4FDA-9BE9-90576B8D46F0");
        public static Guid GUID_DEVINTERFACE_USB_DEVICE = new Guid("A5DCBF10-6530-11D2-901F-00C04FB951ED");
        public static Guid GUID_DEVINTERFACE_CDROM_DEVICE = new Guid("53f56308-b6bf-11d0-94f2-00a0c91efb8b");

        /// <summary>
        /// Battery Device GUID
        /// </summary>
        public static Guid Battery
        {
            get
            {
                return battery;
            }
        }

        /// <summary>
        /// Biometric Device GUID
        /// </summary>
        public static Guid Biometric
        {
            get
            {
                return biometric;
            }
        }

        /// <summary>
        /// Bluetooth Device GUID
        /// </summary>
        public static Guid Bluetooth
        {
            get
            {
                return bluetooth;
            }
        }

        /// <summary>
        /// CDROM Device GUID
        /// </summary>
        public static Guid Cdrom
        {
            get
            {
                return cdrom;
            }
        }

        /// <summary>
        /// DiskDrive Device GUID
        /// </summary>
        public static Guid DiskDrive
        {
            get
            {
                return diskDrive;
            }
        }
        /// <summary>
        /// Display Device GUID
        /// </summary>
        public static Guid Display
        {
            get
            {
                return display;
            }
        }
        /// <summary>
        /// Floppy Controller Device GUID
        /// </summary>
        public static Guid Fdc
        {
            get
            {
                return fdc;
            }
        }
        /// <summary>
        /// FloppyDisk Device GUID
        /// </summary>
        public static Guid FloppyDisk
        {
            get
            {
                return floppyDisk;
            }
        }
        /// <summary>
        /// Harddisk Controller Device GUID
        /// </summary>
        public static Guid Hdc
        {
            get
            {
                return hdc;
            }
        }
        /// <summary>
        /// HidClass Device GUID
        /// </summary>
        public static Guid HidClass
        {
            get
            {
                return hidClass;
            }
        }
        /// <summary>
        /// Ieee1284dot4 Device GUID
        /// </summary>
        public static Guid Ieee1284dot4
        {
            get
            {
                return ieee1284dot4;
            }
        }
        /// <summary>
        /// Ieee1284dot4Print Device GUID
        /// </summary>
        public static Guid Ieee1284dot4Print
        {
            get
            {
                return ieee1284dot4Print;
            }
        }
        /// <summary>
        /// Ieee1394_61883 Device GUID
        /// </summary>
        public static Guid Ieee1394_61883
        {
            get
            {
                return ieee1394_61883;
            }
        }

        /// <summary>
        /// Ieee1394_avc Device GUID
        /// </summary>
        public static Guid Ieee1394_avc
        {
            get
            {
                return ieee1394_avc;
            }
        }
        /// <summary>
        /// Ieee1394_sbp2 Device GUID
        /// </summary>
        public static Guid Ieee1394_sbp2
        {
            get
            {
                return ieee1394_sbp2;
            }
        }
        /// <summary>
        /// Ieee1394 Device GUID
        /// </summary>
        public static Guid Ieee1394
        {
            get
            {
                return ieee1394;
            }
        }
        /// <summary>
        /// Image Device GUID
        /// </summary>
        public static Guid Image
        {
            get
            {
                return image;
            }
        }
        /// <summary>
        /// Infrared Device GUID
        /// </summary>
        public static Guid Infrared
        {
            get
            {
                return infrared;
            }
        }
        /// <summary>
        /// Keyboard Device GUID
        /// </summary>
        public static Guid Keyboard
        {
            get
            {
                return keyboard;
            }
        }
        /// <summary>
        /// MediumChanger Device GUID
        /// </summary>
        public static Guid MediumChanger
        {
            get
            {
                return mediumChanger;
            }
        }
        /// <summary>
        /// Mtd Device GUID
        /// </summary>
        public static Guid Mtd
        {
            get
            {
                return mtd;
            }
        }
        /// <summary>
        /// Modem Device GUID
        /// </summary>
        public static Guid Modem
        {
            get
            {
                return modem;
            }
        }
        /// <summary>
        /// Monitor Device GUID
        /// </summary>
        public static Guid Monitor
        {
            get
            {
                return monitor;
            }
        }
        /// <summary>
        /// Mouse Device GUID
        /// </summary>
        public static Guid Mouse
        {
            get
            {
                return mouse;
            }
        }
        /// <summary>
        /// Multifunction Device GUID
        /// </summary>
        public static Guid Multifunction
        {
            get
            {
                return multifunction;
            }
        }
        /// <summary>
        /// Media Device GUID
        /// </summary>
        public static Guid Media
        {
            get
            {
                return media;
            }
        }
        /// <summary>
        /// MultiPortSerial Device GUID
        /// </summary>
        public static Guid MultiPortSerial
        {
            get
            {
                return multiPortSerial;
            }
        }
        /// <summary>
        /// Net Device GUID
        /// </summary>
        public static Guid Net
        {
            get
            {
                return net;
            }
        }
        /// <summary>
        /// NetClient Device GUID
        /// </summary>
        public static Guid NetClient
        {
            get
            {
                return netClient;
            }
        }
        /// <summary>
        /// NetService Device GUID
        /// </summary>
        public static Guid NetService
        {
            get
            {
                return netService;
            }
        }
        /// <summary>
        /// NetTrans Device GUID
        /// </summary>
        public static Guid NetTrans
        {
            get
            {
                return netTrans;
            }
        }
        /// <summary>
        /// SecurityAccelerator Device GUID
        /// </summary>
        public static Guid SecurityAccelerator
        {
            get
            {
                return securityAccelerator;
            }
        }
        /// <summary>
        /// Pcmcia Device GUID
        /// </summary>
        public static Guid Pcmcia
        {
            get
            {
                return pcmcia;
            }
        }
        /// <summary>
        /// Ports Device GUID
        /// </summary>
        public static Guid Ports
        {
            get
            {
                return ports;
            }
        }
        /// <summary>
        /// Printer Device GUID
        /// </summary>
        public static Guid Printer
        {
            get
            {
                return printer;
            }
        }

        /// <summary>
        /// PnpPrinter Device GUID
        /// </summary>
        public static Guid PnpPrinter
        {
            get
            {
                return pnpPrinter;
            }
        }
        /// <summary>
        /// Processor Device GUID
        /// </summary>
        public static Guid Processor
        {
            get
            {
                return processor;
            }
        }
        /// <summary>
        /// ScsiAdapter Device GUID
        /// </summary>
        public static Guid ScsiAdapter
        {
            get
            {
                return scsiAdapter;
            }
        }
        /// <summary>
        /// SmartCardReader Device GUID
        /// </summary>
        public static Guid SmartCardReader
        {
            get
            {
                return smartCardReader;
            }
        }
        /// <summary>
        /// Volume Device GUID
        /// </summary>
        public static Guid Volume
        {
            get
            {
                return volume;
            }
        }
        /// <summary>
        /// System Device GUID
        /// </summary>
        public static Guid System
        {
            get
            {
                return system;
            }
        }

        /// <summary>
        /// TapeDrive Device GUID
        /// </summary>
        public static Guid TapeDrive
        {
            get
            {
                return tapeDrive;
            }
        }
        /// <summary>
        /// USB Device GUID
        /// </summary>
        public static Guid USB
        {
            get
            {
                return usb;
            }
        }
        /// <summary>
        /// Wceusbs(USB) Device GUID
        /// </summary>
        public static Guid Wceusbs
        {
            get
            {
                return wceusbs;
            }
        }
        /// <summary>
        /// Adapter Device GUID
        /// </summary>
        public static Guid Adapter
        {
            get
            {
                return adapter;
            }
        }
        /// <summary>
        /// ApmSupport Device GUID
        /// </summary>
        public static Guid ApmSupport
        {
            get
            {
                return apmSupport;
            }
        }
        /// <summary>
        /// Computer Device GUID
        /// </summary>
        public static Guid Computer
        {
            get
            {
                return computer;
            }
        }
        /// <summary>
        /// Decoder Device GUID
        /// </summary>
        public static Guid Decoder
        {
            get
            {
                return decoder;
            }
        }
        /// <summary>
        /// GPS Device GUID
        /// </summary>
        public static Guid GPS
        {
            get
            {
                return gps;
            }
        }
        /// <summary>
        /// Ieee1394_debug Device GUID
        /// </summary>
        public static Guid Ieee1394_debug
        {
            get
            {
                return ieee1394_debug;
            }
        }
        /// <summary>
        /// Ieee1394_enum Device GUID
        /// </summary>
        public static Guid Ieee1394_enum
        {
            get
            {
                return ieee1394_enum;
            }
        }
        /// <summary>
        /// NoDriver Device GUID
        /// </summary>
        public static Guid NoDriver
        {
            get
            {
                return noDriver;
            }
        }

        /// <summary>
        /// LegacyDriver Device GUID
        /// </summary>
        public static Guid LegacyDriver
        {
            get
            {
                return legacyDriver;
            }
        }
        /// <summary>
        /// Unknown Device GUID
        /// </summary>
        public static Guid Unknown
        {
            get
            {
                return unknown;
            }
        }
        /// <summary>
        /// PrinterUpgrade Device GUID
        /// </summary>
        public static Guid PrinterUpgrade
        {
            get
            {
                return printerUpgrade;
            }
        }
        /// <summary>
        /// Sound Device GUID
        /// </summary>
        public static Guid Sound
        {
            get
            {
                return sound;
            }
        }
        /// <summary>
        /// VolumeSnapshot Device GUID
        /// </summary>
        public static Guid VolumeSnapshot
        {
            get
            {
                return volumeSnapshot;
            }
        }
        /// <summary>
        /// BluetoothBTW Device GUID
        /// </summary>
        public static Guid BluetoothBtw
        {
            get
            {
                return bluetoothBTW;
            }
        }
    }
}
