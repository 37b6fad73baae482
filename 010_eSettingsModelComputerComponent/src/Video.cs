/*
 * Data holder for one video adapter's name, ID, status, resolution, color depth and memory size,
 * exposed through IVideo. It derives from MarshalByRefObject, so it can be reached across
 * application domain boundaries. Code in the same assembly can set devStatus directly, and callers
 * outside see it only as a string.
 */
using System;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.Library;
using eSettings.Logger;
namespace eSettings.Model.Computer.Component
{
    internal class Video : MarshalByRefObject,
        IVideo
    {
        private string devName = "";
        private string devID = "";
        /// <summary>
        /// The parameterless constructor leaves a 0x0 resolution, zero depth and size, empty
        /// strings, and Unknown status until the setters are used.
        /// </summary>
        private VideoResolution resolution = new VideoResolution(0,0);
        private int colorDepth = 0;
        private long memSize = 0;
        internal WMI.DeviceStatusInfo devStatus =
                WMI.DeviceStatusInfo.Unknown;

        #region IVideo  Members
        public string DeviceName
        {
            get{return devName;}
            set{devName = value;}
        }

        public string DeviceID
        {
            get{return devID;}
            set{devID = value;}
        }

        public string DeviceStatus
        {
            // call this method to prevent message serialization errors
            get{return devStatus.ToString();}
        }

        public VideoResolution Resolution
        {
            get{return resolution;}
            set{resolution = value;}
        }

        public int ColorDepth
        {
            get{return colorDepth;}
            set{colorDepth = value;}
        }

        public long MemorySize
        {
            get{return memSize;}
            set{memSize = value;}
        }
        #endregion

        public Video(){}

        public Video(string name,
                        WMI.DeviceStatusInfo status,
                        VideoResolution res,
                        int color,
                        int size)
        {
            devName = name;
            devStatus = status;
            resolution = res;
            colorDepth = color;
            // The int size parameter is widened into the long memSize field.
            memSize = size;
        }

    }
}
