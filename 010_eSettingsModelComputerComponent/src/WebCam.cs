/*
 * Holds a webcam's device name and version as a remotable object. With the parameterless
 * constructor both start as empty strings. The two-argument constructor sets both at once, and
 * either can be changed later through its setter.
 */
using System;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.Library;
using eSettings.Logger;

namespace eSettings.Model.Computer.Component
{
    internal class WebCam : MarshalByRefObject, IWebCam
    {
        String deviceName = "";
        String version = "";

        public String DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }
        public String Version
        {
            get { return version; }
            set { version = value; }
        }

        public WebCam()
        {
        }

        public WebCam(String devName, String version)
        {
            this.deviceName = devName;
            this.version = version;
        }
    }
}
