namespace eSettings.Model.ComputerInterfaces.Component
{
    public enum BootDeviceID
    {
        // Standard boot device ID list on X+ ODM model
        FLOPPY = 0, HDD, ODD, SCSI, D2DRECOVERY, LS120, PCMCIA, LAN, ZIP, IEEE1394ODD,
        USBHDD, USBODD, USBFLOPPY, USBFLASH, SECONDHDD,	USBZIP, USBOTHER, OTHER
    }
}
