/*
 * Keeps a list of the computer's sound devices, filled from WMI's Win32_SoundDevice class, and
 * reports changes to subscribers of OnChangeNotification. QueryAudioDevice empties the list and
 * starts a WMI query; WMIQueryCallback then adds each device with a non-empty name and sets Ready
 * to true. Both a client Invalidate call and a WMI change event clear Ready, run the query again
 * and then raise the notification. Ready is the flag the refresh paths use to tell that a query
 * has finished, and queryLock keeps two refreshes from clearing and filling the list at the same
 * time.
 */
namespace eSettings.Model.Computer.Component
{
    using System;
    using System.Collections.ObjectModel;
    using System.Management;
    using System.Runtime.CompilerServices;
    using eSettings.Logger;
    using eSettings.Model.ComputerInterface;
    using eSettings.Model.ComputerInterface.Component;
    using eSettings.Model.Library;

    /// <summary>
    /// Audio devices of the computer, read from WMI.
    /// </summary>
    internal class Audios : MarshalByRefObject, IAudios, IActive
    {
        /// <summary>
        /// audio devices
        /// </summary>
        private Collection<IAudio> audioDevices;

        /// <summary>
        /// is ready for return audio devices
        /// </summary>
        private bool ready;

        /// <summary>
        /// notification delegate
        /// </summary>
        private OnChangeNotificationHandler notification;

        /// <summary>
        /// serializes refreshes of the audio device list
        /// </summary>
        private readonly object queryLock = new object();

        /// <summary>
        /// Gets audio device
        /// </summary>
        public Collection<IAudio> AudioDevices 
        {
            get
            {
                // The list is created on first read, so callers and QueryAudioDevice never see
                // null.
                if (this.audioDevices == null)
                {
                    this.audioDevices = new Collection<IAudio>();
                }

                return this.audioDevices;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is ready.
        /// </summary>
        public bool Ready
        {
            get
            {
                bool ready;
                // Ready is written by the query callback and read by waiting threads, so every
                // access locks on the instance.
                lock (this)
                {
                    ready = this.ready;
                }

                return ready;
            }

            set
            {
                lock (this)
                {
                    this.ready = value;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the Audios class.
        /// </summary>
        public Audios()
        {
            // The first query runs asynchronously, so the list may still be empty and Ready false
            // when the constructor returns.
            this.QueryAudioDevice(true);
            // Any change event on Win32_SoundDevice reaches ChangeNotificationCallback, which
            // refreshes the list.
            WMI.Watcher(new WMIChangeNotification("Win32_SoundDevice", new EventArrivedEventHandler(this.ChangeNotificationCallback)));
        }

        /// <summary>
        /// Client Invalidate callback
        /// </summary>
        public void Invalidate()
        {
            LogWrapper.Debug("[AUDIO] Client requests to refresh audio information");
            // Holding queryLock for the whole refresh keeps a change event from clearing the list
            // while this query is still filling it.
            lock (this.queryLock)
            {
                this.Ready = false;
                this.QueryAudioDevice(true);
                // The query was started asynchronously, so this polls every 5 ms until
                // WMIQueryCallback sets Ready, making Invalidate return only after the list is
                // rebuilt.
                while (!this.Ready)
                {
                    System.Threading.Thread.Sleep(5);
                }
            }

            if (this.notification != null)
            {
                this.notification(this, new UpdateEventArgs(UpdateItem.AUDIO));
            }
        }

        /// <summary>
        /// Query if audio exist
        /// </summary>
        /// <param name="threaded">async query</param>
        private void QueryAudioDevice(bool threaded)
        {
            // Clearing first means the callback rebuilds the list from scratch instead of adding
            // devices a second time.
            if (this.AudioDevices.Count > 0)
            {
                this.AudioDevices.Clear();
            }

            // The threaded flag is passed on to WMI.Query; its doc calls true an async query.
            WMI.Query(new WMIQuery("Win32_SoundDevice", new WMIQueryCallBack(this.WMIQueryCallback)), threaded);
        }

        /// <summary>
        /// Hanble Query operation
        /// </summary>
        /// <param name="objects">collection object</param>
        private void WMIQueryCallback(ManagementObjectCollection objects)
        {
            LogWrapper.Info("[AUDIO]: Start to retrieve audio information from WMI");
            if (objects != null)
            {
                foreach (ManagementObject m in objects)
                {
                    Audio device = new Audio();
                    object value = null;
                    value = m[AudioProperties.Name.ToString()];
                    // A missing Name property becomes an empty string rather than null.
                    device.DeviceName = (value != null) ? value.ToString() : string.Empty;
                    LogWrapper.DebugFormat("[AUDIO]: Device name = {0}", device.DeviceName);

                    // Devices with an empty name are left out of the list.
                    if (device.DeviceName != string.Empty)
                    {
                        this.AudioDevices.Add(device);
                    }

                    m.Dispose();
                }

                objects.Dispose();
            }

            // Ready is set even when objects is null, so threads waiting on it are released.
            this.Ready = true;
            LogWrapper.Info("[AUDIO]: Finish to retrieve audio information from WMI");
        }

        /// <summary>
        /// WMI Change notification callback
        /// </summary>
        /// <param name="sender">event caller</param>
        /// <param name="e">event argument</param>
        private void ChangeNotificationCallback(object sender, EventArrivedEventArgs e)
        {
            LogWrapper.Info("[AUDIO]: receive audio change notification from WMI watcher");
            // The loop checks Ready up to five times and sleeps 50 ms between checks; if the last
            // check still fails, after about 200 ms, the event is dropped without a refresh.
            int tryTime = 4;
            while (!this.Ready)
            {
                LogWrapper.Info("[AUDIO]: audio is not ready");
                if (tryTime == 0)
                {
                    return;
                }

                System.Threading.Thread.Sleep(50);

                tryTime--;
            }

            lock (this.queryLock)
            {
                this.Ready = false;
                // Unlike Invalidate, this query is not threaded, so no wait on Ready follows
                // before the notification.
                this.QueryAudioDevice(false);
            }
            if (this.notification != null)
            {
                this.notification(this, new UpdateEventArgs(UpdateItem.AUDIO));
            }
        }

        /// <summary>
        /// audio property type
        /// </summary>
        private enum AudioProperties
        {
            /// <summary>
            /// Name Attribute
            /// </summary>
            Name = 0,

            /// <summary>
            /// Status Infomation Attribute
            /// </summary>
            StatusInfo = 1,
        }

        /// <summary>
        /// OnChangeNotification
        /// </summary>
        public event OnChangeNotificationHandler OnChangeNotification
        {
            // Synchronized accessors lock on the instance, the same lock Ready uses, so
            // subscribing and unsubscribing do not race.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.notification += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.notification -= value;
            }
        }
    }
}
