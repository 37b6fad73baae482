/*
 * Component an update concerns; values count from zero in declaration order, Computer being 0 (the
 * default) and UNKNOWN 23, so reordering changes every numeric value.
 */
namespace eSettings.Model.ComputerInterfaces
{
    using System;
    [Serializable]
    public enum UpdatedItem
    {
        Computer,
        AUDIO,
        VIDEO,
        MEMORY,
        MOTHERBOARD,
        BIOS,
        PROCESSOR,
        OPERATINGSYSTEM,
        NETWORK,
        DISK,
        DISKSPACE,
        SERIAL,
        PARALLEL,
        INFRARED,
        TEMPERATURESENSOR,
        VOLTAGESENSOR,
        FANSENSOR,
        ALLSENSOR,
        ALLDATA,
        NETWORKPERF,
        MODEM,
        SMBIOS,
        BLUETOOTH, 
        UNKNOWN 

    };
}
