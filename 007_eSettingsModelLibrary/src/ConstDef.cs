using System;

namespace eSettings.Model.Library
{
    /// <summary>
    /// 常數定義
    /// </summary>
    public class ConstDef
    {
        /// <summary>
        /// Unknown Device
        /// </summary>
        public const string UNKNOWN_DEVICE = "Unknown";

        /// <summary>
        /// Registry key for PCI devices
        /// value: SYSTEM\CurrentControlSet\Enum\PCI
        /// </summary>
        public const string CONTROLSET_ENUM_PCI_REG = "SYSTEM\\CurrentControlSet\\Enum\\PCI";

        /// <summary>
        /// Registry key for Control Class GUID
        /// value:SYSTEM\CurrentControlSet\Control\Class
        /// </summary>
        public const string CONTROLSET_CONTROL_CLASS_REG = "SYSTEM\\CurrentControlSet\\Control\\Class";

    }

}
