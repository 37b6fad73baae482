/*
 * Copies the device name, driver version, MAC address and firmware version from a network adapter,
 * or all of these except the MAC from a modem, into read-only properties. A null source leaves
 * every field null, and the modem constructor always leaves MacAddress null.
 */
using System;
using eSettings.Model.ComputerInterface.Component;

namespace eSettings.Presenter
{
    public class NetworkInfo
    {
        private String deviceName;
        private String driverVersion;
        private String macAddress;
        private String firmwareVersion;

        public String DeviceName
        {
            get { return deviceName; }
        }

        public String DriverVersion
        {
            get { return driverVersion; }
        }

        public String MacAddress
        {
            get { return macAddress; }
        }

        public String FirewareVersion
        {
            get { return firmwareVersion; }
        }

        public NetworkInfo(INetwork network)
        {
            if(null == network)
                return ;

            deviceName = network.Name;
            driverVersion = network.DriverVersion;
            macAddress = network.MAC;
            firmwareVersion = network.FirmwareVersion;
        }

        public NetworkInfo(IModem modem)
        {
            if(null == modem)
                return ;
            deviceName = modem.DeviceName;
            driverVersion = modem.DriverVersion;
            firmwareVersion = modem.FirmwareVersion;
        }
    }
}
