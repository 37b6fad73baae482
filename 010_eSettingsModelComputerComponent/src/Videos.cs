/*
 * Maintains the list of video controllers reported by the WMI class Win32_VideoController, turning
 * each returned object into a Video with name, display device ID, status, memory, colour depth and
 * current resolution. A query runs at construction, on Invalidate and whenever the registered WMI
 * watcher reports a change. Every run clears the list first, and WMIQueryCallback refills it and
 * then sets Ready. queryLock keeps Invalidate and the change handler from starting overlapping
 * refreshes, while syncBlock only guards the Ready flag. Both refresh paths raise
 * OnChangeNotification with UpdateItem.VIDEO after the list is rebuilt.
 */
using System;
using System.Collections.ObjectModel;
using System.Management;

using eSettings.Logger;
using eSettings.Model.Library;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;


namespace eSettings.Model.Computer.Component
{
    class Videos : MarshalByRefObject, IVideos, IActive
    {
        #region Class members
        /// <summary>
        /// Guards only the Ready flag; list access does not take this lock.
        /// </summary>
        private object syncBlock = new object(); 
        /// <summary>
        /// Replaced by each refresh, so only the latest query is held.
        /// </summary>
        private WMIQuery wmiQuery;
        #endregion

        #region Class constructors
        public Videos()
        {
            // The first query passes threaded as true; Ready stays false until WMIQueryCallback
            // runs.
            this.QueryVideoDevice(true);
            eSettings.Model.Library.WMI.Watcher(
                new eSettings.Model.Library.WMIChangeNotification("Win32_VideoController", new EventArrivedEventHandler(ChangeNotificationCallback)));
        }
        #endregion

        #region Class property
        private Collection<IVideo> videoDevices;
        public Collection<IVideo> VideoDevices
        {
            get
            {
                if (videoDevices == null)
                {
                    videoDevices = new Collection<IVideo>();
                }
                return videoDevices;
            }
        }

        private bool ready = false;

        /// <summary>
        /// serializes refreshes of the video device list
        /// </summary>
        private readonly object queryLock = new object();

        public bool Ready
        {
            get { lock (syncBlock) return this.ready; }
            set { lock (syncBlock) this.ready = value; }
        } 
        #endregion

        #region Implement public method
        /// <summary>
        /// Ready is cleared inside queryLock before the query starts, so the poll below cannot see
        /// a true left over from the previous run. The caller blocks, sleeping 5 ms between checks,
        /// until the callback sets Ready, and the notification is raised after the lock is
        /// released.
        /// </summary>
        public void Invalidate()
        {
            LogWrapper.DebugFormat("[VIDEO] Client requests to invalidate video information");
            lock (this.queryLock)
            {
                this.Ready = false;
                this.QueryVideoDevice(true);
                while (this.Ready == false)
                {
                    System.Threading.Thread.Sleep(5);
                }
            }
            
            if (this.OnChangeNotification != null)
            {
                this.OnChangeNotification(this, new UpdateEventArgs(UpdateItem.VIDEO));
            }

        } 
        #endregion

        #region Implement internal method
        /// <summary>
        /// Query the video information from WMI
        /// </summary>
        private void QueryVideoDevice(bool threaded)
        {
            // If there is any video detail information has strored, clear it. 
            if (this.VideoDevices.Count > 0)
            {
                this.VideoDevices.Clear();
            }
            
            // Clearing comes first so the callback appends into an empty list, and the
            // duplicate-name check then compares only controllers from this run.
            wmiQuery = new WMIQuery("Win32_VideoController", new WMIQueryCallBack(this.WMIQueryCallback));
            eSettings.Model.Library.WMI.Query(wmiQuery, threaded);
        }

        /// <summary>
        /// Names become WMI property keys through ToString(), so they must match
        /// Win32_VideoController property names; order and numeric values do not matter.
        /// </summary>
        private enum VideoProperties
        {
            AdapterRAM = 0, // Bytes
            Caption,
            CurrentHorizontalResolution , // Pixels
            CurrentVerticalResolution,    // Pixels
            CurrentBitsPerPixel,          // Bits
            DeviceID,
            Status,
            StatusInfo,
        }

        /// <summary>
        /// Called with the query results. Each object is disposed after use and the collection at
        /// the end. Ready is set even when objects is null, so waiting callers are released with an
        /// empty list.
        /// </summary>
        private void WMIQueryCallback(ManagementObjectCollection objects)
        {
            LogWrapper.Info("[VIDEO]: Start to retrieve video information from WMI");

            if (objects != null)
            {
                // Enumerate through all Video controller device
                foreach (ManagementObject item in objects)
                {
                    Video video = new Video();
                    Object propertyValue = null;
                    
                    propertyValue = item[Videos.VideoProperties.Caption.ToString()];
                    video.DeviceName = (propertyValue == null) ? "" : propertyValue.ToString();

                    propertyValue = item[Videos.VideoProperties.DeviceID.ToString()];
                    // Builds a display device path from the WMI DeviceID with "VideoController"
                    // removed and \\.\DISPLAY in front, so "VideoController1" becomes
                    // "\\.\DISPLAY1". A null DeviceID gives an empty string.
                    video.DeviceID = (propertyValue == null) ? "" 
                                           : (@"\\.\DISPLAY" + propertyValue.ToString().Replace("VideoController", ""));

                    propertyValue = item[Videos.VideoProperties.Status.ToString()];
                    try
                    {
                        // A Status of "OK", in any letter case, maps to Enabled; otherwise
                        // StatusInfo, when present, is mapped by WMI.GetDeviceStatusInfo. If
                        // Status is not OK and StatusInfo is null, devStatus is left as it was.
                        if (propertyValue != null &&
                            String.Compare(propertyValue.ToString(), "OK", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            video.devStatus = WMI.DeviceStatusInfo.Enabled;
                        }
                        else if ((propertyValue = item[Videos.VideoProperties.StatusInfo.ToString()]) != null)
                        {
                            video.devStatus = WMI.GetDeviceStatusInfo(propertyValue.ToString());
                        }
                    }
                    catch (System.Exception ex)
                    {
                        LogWrapper.ErrorFormat("{0}\n{1}", ex.Message, ex.StackTrace);
                    }


                    propertyValue = item[Videos.VideoProperties.AdapterRAM.ToString()];
                    try
                    {
                        // Numeric properties go through their string form. Null gives 0, while
                        // text that fails to parse or overflows is logged and leaves the property
                        // at the value it already had in the new Video. The same pattern repeats
                        // for colour depth and both resolutions.
                        video.MemorySize = (propertyValue == null) ? 0 : Convert.ToInt64(propertyValue.ToString());
                    }
                    catch (FormatException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }
                    catch (ArgumentException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }
                    catch (OverflowException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }

                    propertyValue = item[Videos.VideoProperties.CurrentBitsPerPixel.ToString()];
                    try
                    {
                        video.ColorDepth = (propertyValue == null) ? 0 : Convert.ToInt32(propertyValue.ToString());
                    }
                    catch (FormatException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }
                    catch (ArgumentException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }
                    catch (OverflowException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }

                    propertyValue = item[Videos.VideoProperties.CurrentHorizontalResolution.ToString()];
                    try
                    {
                        video.Resolution.HorizontalResolution = 
                            (propertyValue == null) ? 0 : Convert.ToInt32(propertyValue.ToString());
                    }
                    catch (FormatException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }
                    catch (ArgumentException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }
                    catch (OverflowException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }
                    
                    propertyValue = item[Videos.VideoProperties.CurrentVerticalResolution.ToString()];
                    try
                    {
                        video.Resolution.VerticalResolution =
                            (propertyValue == null) ? 0 : Convert.ToInt32(propertyValue.ToString());
                    }
                    catch (FormatException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }
                    catch (ArgumentException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }
                    catch (OverflowException ex)
                    {
                        LogWrapper.ErrorFormat(ex.Message);
                    }

                    // Controllers are keyed by DeviceName with a case-sensitive Equals, and a
                    // later object whose caption matches one already listed is logged but not
                    // added. Example: two adapters with the same caption yield a single entry, the
                    // first one returned.
                    bool addVideoFlag = true;
                    foreach (Video dev in this.VideoDevices)
                    {
                        if (dev.DeviceName.Equals(video.DeviceName))
                        {
                            addVideoFlag = false;
                        }
                    }

                    LogWrapper.DebugFormat("[VIDEO]: Device name                  = {0}", video.DeviceName);
                    LogWrapper.DebugFormat("[VIDEO]: Device ID                    = {0}", video.DeviceID);
                    LogWrapper.DebugFormat("[VIDEO]: Device status                = {0}", video.DeviceStatus);
                    LogWrapper.DebugFormat("[VIDEO]: Device RAM Size              = {0}", video.MemorySize.ToString());
                    LogWrapper.DebugFormat("[VIDEO]: Device color depth           = {0}", video.ColorDepth.ToString());
                    LogWrapper.DebugFormat("[VIDEO]: Device horizontal resolution = {0}", video.Resolution.HorizontalResolution);
                    LogWrapper.DebugFormat("[VIDEO]: Device vertical resolution   = {0}", video.Resolution.VerticalResolution);

                    if (addVideoFlag)
                    {
                        this.VideoDevices.Add(video);
                    }                    

                    item.Dispose();
                }
                objects.Dispose();
            }
            this.Ready = true;
            LogWrapper.Info("[VIDEO]: Finish to retrieve video information from WMI");
        } 

        #endregion

        #region Implement for OnChangeNotification event of IVideos interface
        /// <summary>
        /// Raised after a refresh from Invalidate or the change handler; the construction query
        /// raises nothing.
        /// </summary>
        public event OnChangeNotificationHandler OnChangeNotification;
        #endregion Implement for OnChangeNotification event of IVideos interface

        #region Handle Wmi change notification
        /// <summary>
        /// Handle video change notification from WMI watcher
        /// </summary>
        private void ChangeNotificationCallback(object sender, EventArrivedEventArgs e)
        {
            // Drops the event if a refresh is still running after four 50 ms waits, about 200 ms.
            // Otherwise, under queryLock, it clears Ready and reruns the query with threaded
            // false, unlike the constructor and Invalidate. Listeners are notified once the lock
            // is released.
            LogWrapper.Info("[AUDIO]: receive video change notification from WMI watcher");
            int cnt = 4;
            while (this.Ready == false)
            {
                if (cnt == 0)
                {
                    return;
                }
                System.Threading.Thread.Sleep(50);
                cnt--;
            }

            lock (this.queryLock)
            {
                this.Ready = false;

                this.QueryVideoDevice(false);
            }

            // Send change notification to clients
            if (this.OnChangeNotification != null)
            {
                this.OnChangeNotification(this, new UpdateEventArgs(UpdateItem.VIDEO));
            }
        } 
        #endregion


    }
}
