/*
 * Keeps a list of physical network adapters and their live traffic rates. A WMI query callback
 * builds one Network per adapter and swaps the list into Devices under syncBlock. A WMI change
 * watcher re-runs that query and raises OnChangeNotification. Monitoring is allowed when isNB is
 * false. If it is allowed and EnableNetworkInfoMonitorThread is set, a background thread queries
 * the cumulative traffic counters every monitorInterval ms. It passes each counter set to the
 * adapter with the matching name and then raises OnPacketMonitoringEvent. The total properties add
 * up the per-adapter rates under the same lock.
 */
using System;
using System.Collections.ObjectModel;
using System.Management;
using System.Threading;
using Microsoft.Win32;

using eSettings.Logger;
using eSettings.Model.Library;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;

namespace eSettings.Model.Computer.Component
{
    /// <summary>
    /// Holds one adapter's identity and link data, which the network query callback sets once. It
    /// also turns successive cumulative counter samples passed to Sample into four per-second
    /// rates; these stay 0 until a second sample arrives.
    /// </summary>
    class Network : MarshalByRefObject, INetwork
    {
        private string name = "";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string driverVersion = "";
        public string DriverVersion
        {
            get { return driverVersion; }
            set { driverVersion = value; }
        }

        private string mac = "";
        public string MAC
        {
            get { return mac; }
            set { mac = value; }
        }

        private string firmwareVersion = "";
        public string FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        // Kbps
        private uint currentLinkSpeed;
        /// <summary>
        /// Set from the WMI Speed value divided by 1000, so 100000000 bits per second becomes
        /// 100000. It is 0 while the adapter is not connected.
        /// </summary>
        public uint CurrentLinkSpeed
        {
            get { return currentLinkSpeed; }
            set { currentLinkSpeed = value; }
        }

        private uint maxLinkSpeed;
        /// <summary>
        /// Same unit as CurrentLinkSpeed; falls back to CurrentLinkSpeed when WMI gives no
        /// MaxSpeed.
        /// </summary>
        public uint MaxLinkSpeed
        {
            get { return maxLinkSpeed; }
            set { maxLinkSpeed = value; }
        }

        private bool isConnected;
        public bool IsConnected
        {
            get { return isConnected; }
            set { isConnected = value; }
        }

        /// <summary>
        /// The four rate fields have no setters and are written only by Sample, which runs from
        /// TrafficQueryCallback inside the owner's syncBlock lock.
        /// </summary>
        private float incomingPktsPerSecond;
        public float IncomingPktsPerSecond
        {
            get { return incomingPktsPerSecond; }
        }

        private float outgoingPktsPerSecond;
        public float OutgotingPktsPerSecond
        {
            get { return outgoingPktsPerSecond; }
        }

        private float receivedBytesPerSecond;
        public float ReceivedBytesPerSecond
        {
            get { return receivedBytesPerSecond; }
        }

        private float sentBytesPerSecond;
        public float SentBytesPerSecond
        {
            get { return sentBytesPerSecond; }
        }

        // counters of the previous sample: packets in, packets out, bytes in, bytes out
        private ulong[] lastCounters;
        /// <summary>
        /// UTC tick time of the previous sample; together with lastCounters it is the baseline the
        /// next sample is measured against.
        /// </summary>
        private long lastSampleTicks;

        /// <summary>
        /// Takes a sample of the adapter's cumulative counters; the rates are the increase since the
        /// previous sample divided by the seconds between them.
        /// </summary>
        internal void Sample(ulong[] counters, long ticks)
        {
            // The first sample only sets the baseline. A sample whose ticks are not later than the
            // previous one leaves the rates unchanged but still replaces the baseline, so seconds
            // is never zero or negative.
            if (lastCounters != null && ticks > lastSampleTicks)
            {
                // For example, samples 10000000 ticks apart give 1 second, and bytes rising from
                // 5000 to 7000 in that time give 2000 bytes per second.
                float seconds = (float)TimeSpan.FromTicks(ticks - lastSampleTicks).TotalSeconds;
                incomingPktsPerSecond = Rate(counters[0], lastCounters[0], seconds);
                outgoingPktsPerSecond = Rate(counters[1], lastCounters[1], seconds);
                receivedBytesPerSecond = Rate(counters[2], lastCounters[2], seconds);
                sentBytesPerSecond = Rate(counters[3], lastCounters[3], seconds);
            }
            lastCounters = counters;
            lastSampleTicks = ticks;
        }

        private static float Rate(ulong current, ulong last, float seconds)
        {
            // A counter lower than the previous one gives 0 instead of the huge value an unsigned
            // subtraction would produce.
            return (current >= last) ? (current - last) / seconds : 0f;
        }
    }

    /// <summary>
    /// Physical network adapters read from WMI (Win32_NetworkAdapter); the monitor thread samples
    /// their traffic counters (Win32_PerfRawData_Tcpip_NetworkInterface).
    /// </summary>
    class Networks : MarshalByRefObject, INetworks, IActive
    {
        /// <summary>
        /// Each member's name is passed through ToString to index the WMI object, so it must equal
        /// a Win32_NetworkAdapter property name exactly.
        /// </summary>
        private enum NetworkProperties
        {
            Name,
            MACAddress,
            PhysicalAdapter,
            NetConnectionStatus,
            Speed,      // bits per second
            MaxSpeed,   // bits per second
            Index
        }

        /// <summary>
        /// TrafficQueryCallback reads members 1 to 4 by casting i + 1. Their order therefore makes
        /// counters[0..3] packets in, packets out, bytes in and bytes out, which is the order
        /// Network.Sample uses.
        /// </summary>
        private enum TrafficProperties
        {
            Name,
            PacketsReceivedPersec,
            PacketsSentPersec,
            BytesReceivedPersec,
            BytesSentPersec
        }

        // Win32_NetworkAdapter.NetConnectionStatus of a connected adapter
        private const int Connected = 2;
        private const string TrafficClass = "Win32_PerfRawData_Tcpip_NetworkInterface";

        /// <summary>
        /// Guards Devices, monitorThreadEnabled and monitorThread across the WMI callbacks, the
        /// monitor thread and the total properties; Ready uses lock(this) instead.
        /// </summary>
        private object syncBlock = new object();
        /// <summary>
        /// False when isNB was true; then the monitor thread is never created, whatever the flag is
        /// set to.
        /// </summary>
        private bool monitoringEnabled;
        private bool monitorThreadEnabled = false;
        private Thread monitorThread;
        /// <summary>
        /// Milliseconds slept between traffic queries.
        /// </summary>
        private int monitorInterval = 1000;
        private WMIQuery networkQuery;
        private WMIQuery trafficQuery;

        private Collection<INetwork> devices;
        /// <summary>
        /// Created on first use; every access in this class happens inside a syncBlock lock.
        /// </summary>
        public Collection<INetwork> Devices
        {
            get
            {
                if (devices == null)
                {
                    devices = new Collection<INetwork>();
                }
                return devices;
            }
        }

        /// <summary>
        /// Sums each adapter's last computed rate, so the value changes only when the monitor
        /// thread takes a sample.
        /// </summary>
        public float IncomingPacketsPerSecond
        {
            get
            {
                float sum = 0;
                lock (syncBlock) foreach (INetwork device in Devices) sum += device.IncomingPktsPerSecond;
                return sum;
            }
        }

        public float OutgotingPacketsPerSecond
        {
            get
            {
                float sum = 0;
                lock (syncBlock) foreach (INetwork device in Devices) sum += device.OutgotingPktsPerSecond;
                return sum;
            }
        }

        public float ReceivedBytesPerSecond
        {
            get
            {
                float sum = 0;
                lock (syncBlock) foreach (INetwork device in Devices) sum += device.ReceivedBytesPerSecond;
                return sum;
            }
        }

        public float SentBytesPerSecond
        {
            get
            {
                float sum = 0;
                lock (syncBlock) foreach (INetwork device in Devices) sum += device.SentBytesPerSecond;
                return sum;
            }
        }

        private bool ready = false;
        public bool Ready
        {
            get { lock (this) return ready; }
            set { lock (this) ready = value; }
        }

        public event OnChangeNotificationHandler OnChangeNotification;
        /// <summary>
        /// Raised on the monitor thread after each traffic query.
        /// </summary>
        public event OnChangeNotificationHandler OnPacketMonitoringEvent;

        /// <summary>
        /// Starts or stops the traffic monitor; on a notebook the monitor does not run.
        /// </summary>
        public bool EnableNetworkInfoMonitorThread
        {
            get { lock (syncBlock) return monitorThreadEnabled; }
            set
            {
                // Setting false does not stop the thread at once: NetworkMonitorProc sees the flag
                // on its next pass and clears monitorThread itself. Setting true while
                // monitorThread is still non-null leaves that thread running and starts no second
                // one.
                lock (syncBlock)
                {
                    monitorThreadEnabled = value;
                    if (value && monitoringEnabled && monitorThread == null)
                    {
                        monitorThread = new Thread(new ThreadStart(NetworkMonitorProc));
                        monitorThread.IsBackground = true;
                        monitorThread.Start();
                    }
                }
            }
        }

        public Networks(bool isNB)
        {
            monitoringEnabled = !isNB;
            networkQuery = new WMIQuery(WMI.WMIClass.NetworkClass, new WMIQueryCallBack(NetworkQueryCallback));
            trafficQuery = new WMIQuery(TrafficClass, new WMIQueryCallBack(TrafficQueryCallback));

            // The first adapter query; its callback fills Devices and sets Ready. The watcher then
            // re-queries on each WMI change event for the adapter class.
            WMI.Query(networkQuery, true);
            WMI.Watcher(new WMIChangeNotification(WMI.WMIClass.NetworkClass, new EventArrivedEventHandler(ChangeNotificationCallback)));
        }

        /// <summary>
        /// Builds the new list outside the lock and swaps it into Devices in one locked step, so
        /// readers never see a half-filled list. Each ManagementObject and the collection are
        /// disposed after reading.
        /// </summary>
        private void NetworkQueryCallback(ManagementObjectCollection objects)
        {
            LogWrapper.Info("[NETWORK]: Start to retrieve network adapter information from WMI");
            Collection<INetwork> adapters = new Collection<INetwork>();
            if (objects != null)
            {
                foreach (ManagementObject item in objects)
                {
                    object mac = item[NetworkProperties.MACAddress.ToString()];
                    object physical = item[NetworkProperties.PhysicalAdapter.ToString()];
                    // Keeps adapters that have a MAC and either report PhysicalAdapter true or
                    // report no PhysicalAdapter value at all.
                    if (mac != null && (physical == null || Convert.ToBoolean(physical)))
                    {
                        Network network = new Network();
                        object value = item[NetworkProperties.Name.ToString()];
                        network.Name = (value == null) ? "" : value.ToString();
                        network.MAC = mac.ToString();

                        value = item[NetworkProperties.NetConnectionStatus.ToString()];
                        // Only NetConnectionStatus 2 counts as connected; any other or missing
                        // value gives false.
                        network.IsConnected = (value != null) && (Convert.ToInt32(value) == Connected);

                        value = item[NetworkProperties.Speed.ToString()];
                        // Dividing bits per second by 1000 gives Kbps; the uint cast holds up to
                        // 4294967295 Kbps.
                        network.CurrentLinkSpeed = (network.IsConnected && value != null) ? (uint)(Convert.ToUInt64(value) / 1000) : 0;
                        value = item[NetworkProperties.MaxSpeed.ToString()];
                        network.MaxLinkSpeed = (value != null) ? (uint)(Convert.ToUInt64(value) / 1000) : network.CurrentLinkSpeed;

                        value = item[NetworkProperties.Index.ToString()];
                        if (value != null)
                        {
                            // The index selects the adapter's registry subkey; without it both
                            // version strings stay empty.
                            GetDriverVersion(network, Convert.ToInt32(value));
                        }

                        LogWrapper.DebugFormat("[NETWORK]: Name = {0}, MAC = {1}", network.Name, network.MAC);
                        LogWrapper.DebugFormat("[NETWORK]: Connected = {0}, link speed = {1} Kbps", network.IsConnected, network.CurrentLinkSpeed);
                        adapters.Add(network);
                    }
                    item.Dispose();
                }
                objects.Dispose();
            }

            lock (syncBlock)
            {
                // Replacing the list drops every Network object, so traffic baselines restart and
                // rates read 0 until each new object has received two samples.
                Devices.Clear();
                foreach (INetwork adapter in adapters)
                {
                    Devices.Add(adapter);
                }
            }
            // Set even when objects is null, so ChangeNotificationCallback stops waiting and
            // Devices is left empty.
            Ready = true;
            LogWrapper.Info("[NETWORK]: Finish to retrieve network adapter information from WMI");
        }

        /// <summary>
        /// Driver and firmware versions under the adapter's driver key, the four-digit adapter index
        /// below the network class key.
        /// </summary>
        private void GetDriverVersion(Network network, int index)
        {
            try
            {
                // The index is formatted with four digits, so 7 becomes 0007; format B writes the
                // GUID in braces.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(ConstDef.CONTROLSET_CONTROL_CLASS_REG + "\\" +
                    DeviceGUID.Net.ToString("B") + "\\" + index.ToString("D4"), false);
                if (key != null)
                {
                    object propertyValue = key.GetValue("DriverVersion", null);
                    network.DriverVersion = (propertyValue == null) ? "" : propertyValue.ToString();

                    propertyValue = key.GetValue("FwVersion", null);
                    network.FirmwareVersion = (propertyValue == null) ? "" : propertyValue.ToString();

                    key.Close();
                }
            }
            catch (System.Exception e)
            {
                // Any registry failure is only logged, leaving the version properties at whatever
                // they held before the failure.
                LogWrapper.ErrorFormat("{0}\n{1}", e.Message, e.StackTrace);
            }
        }

        private void ChangeNotificationCallback(object sender, EventArrivedEventArgs e)
        {
            LogWrapper.Info("[NETWORK]: receive network adapter change notification");
            // Waits at most 4 × 50 ms for the first query to finish. If it has not finished, the
            // event is dropped with no re-query and no notification.
            int cnt = 4;
            while (this.Ready == false)
            {
                if (cnt == 0)
                {
                    return;
                }
                Thread.Sleep(50);
                cnt--;
            }

            // Re-reads all adapters, then tells listeners the network list may have changed.
            WMI.Query(networkQuery, false);

            if (OnChangeNotification != null)
            {
                OnChangeNotification(this, new UpdateEventArgs(UpdateItem.NETWORK));
            }
        }

        private void NetworkMonitorProc()
        {
            LogWrapper.Info("[NETWORK]: Network monitor thread started");
            while (true)
            {
                // The flag is checked under syncBlock, so clearing monitorThread here and the
                // setter's null check agree on whether a thread is running.
                lock (syncBlock)
                {
                    if (!monitorThreadEnabled)
                    {
                        monitorThread = null;
                        LogWrapper.Info("[NETWORK]: Network monitor thread stopped");
                        return;
                    }
                }

                // The query's callback, TrafficQueryCallback, passes the new counters to the
                // matching adapters.
                WMI.Query(trafficQuery, false);
                if (OnPacketMonitoringEvent != null)
                {
                    OnPacketMonitoringEvent(this, new UpdateEventArgs(UpdateItem.NETWORKTHROUGHPUT));
                }
                // Samples are spaced by this sleep plus the query time; Sample divides by the
                // measured ticks, so drift in the spacing does not skew the rates.
                Thread.Sleep(monitorInterval);
            }
        }

        private void TrafficQueryCallback(ManagementObjectCollection objects)
        {
            if (objects == null)
            {
                return;
            }

            // One timestamp for the whole pass, so every adapter is measured over the same
            // interval.
            long ticks = DateTime.UtcNow.Ticks;
            foreach (ManagementObject item in objects)
            {
                object value = item[TrafficProperties.Name.ToString()];
                string instance = (value == null) ? "" : value.ToString();
                ulong[] counters = new ulong[4];
                for (int i = 0; i < counters.Length; i++)
                {
                    // i + 1 skips Name, mapping i = 0..3 to the four counter members; a missing
                    // counter reads as 0.
                    value = item[((TrafficProperties)(i + 1)).ToString()];
                    counters[i] = (value == null) ? 0 : Convert.ToUInt64(value);
                }

                lock (syncBlock)
                {
                    foreach (Network network in Devices)
                    {
                        // Matching is by converted name only. An adapter with no counter instance
                        // keeps rates of 0, and adapters with equal names receive the same
                        // counters.
                        if (PerformanceInstanceName(network.Name) == instance)
                        {
                            network.Sample(counters, ticks);
                        }
                    }
                }
                item.Dispose();
            }
            objects.Dispose();
        }

        /// <summary>
        /// Performance counter instances name an adapter with ( ) # / \ replaced by [ ] _ _ _.
        /// </summary>
        private static string PerformanceInstanceName(string adapterName)
        {
            // For example, "Adapter (2) #3" becomes "Adapter [2] _3".
            return adapterName.Replace('(', '[').Replace(')', ']').Replace('#', '_').Replace('/', '_').Replace('\\', '_');
        }
    }
}
