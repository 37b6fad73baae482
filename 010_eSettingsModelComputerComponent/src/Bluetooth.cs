/*
 * Keeps a list of Bluetooth device names gathered from two device classes, the standard Bluetooth
 * class and the BTW class, and raises a change event when the list is refreshed or really changes.
 * The constructor starts the first scan on a thread pool thread, and Ready stays false until that
 * scan ends. RefreshBluetoothInfo and BTChangeNotificationCallback both wait briefly for Ready.
 * Then, under queryLock, they clear Devices and rescan on the caller's thread. Names are
 * de-duplicated across both classes, and each entry is a remotable Bluetooth object that holds
 * only its name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using eSettings.Logger;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.Library;

namespace eSettings.Model.Computer.Component
{
    internal class Bluetooth : MarshalByRefObject, IBluetooth
    {
        string btname = "Unknown";

        public Bluetooth(string name)
        {
            btname = name;
        }

        public string Name
        {
            get
            {
                return btname;
            }
            set
            {
                btname = value;
            }
        }
    }

    public class Bluetooths : MarshalByRefObject, IBluetooths, IActive, IDisposable 
    {
        /// <summary>
        /// Created lazily by Devices; BTChangeNotificationCallback reads this field directly, after
        /// Devices has already created it.
        /// </summary>
        Collection<IBluetooth> devices;
        /// <summary>
        /// False before the first scan finishes and while a refresh is clearing and refilling the
        /// list; CheckCurrentState polls it.
        /// </summary>
        private bool ready;
        /// <summary>
        /// Serialises RefreshBluetoothInfo and BTChangeNotificationCallback, so those two never
        /// clear and refill Devices at the same time.
        /// </summary>
        private readonly object queryLock = new object();

        /// <summary>
        /// All paired BT device. 
        /// </summary>
        public Collection<IBluetooth> Devices
        {
            get
            {
                if (devices == null)
                {
                    devices = new Collection<IBluetooth>();
                }

                return devices;
            }
        }

        /// <summary>
        /// Ready used to indicate if the collenction is ready
        /// </summary>
        public bool Ready
        {
            get 
            {
                lock (this)
                {
                    return this.ready;
                }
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
        /// This method refrehs paired Bluettoth devices.
        /// </summary>
        public void RefreshBluetoothInfo()
        {
            // The lock covers the whole if statement that follows. If Ready does not turn true
            // within about 200 ms, nothing is cleared, scanned or notified.
            lock (queryLock)
            if (CheckCurrentState())
            {
                // QueryBluetooth sets this back to true when it has refilled the list.
                Ready = false;

                // Clean the collection
                if (Devices.Count > 0)
                {
                    Devices.Clear();
                }

                // Query bluetooth device and close handle
                QueryBluetooth(null);

                // Send notification

                if (OnChangeNotification != null)
                {
                    // Unlike BTChangeNotificationCallback, this path notifies after every refresh
                    // that gets past CheckCurrentState, even when the device list is unchanged.
                    LogWrapper.DebugFormat("[BLUETOOTH]: Send bluetooth change notification from RefreshBluetoothInfo method.");
                    OnChangeNotification(this, new UpdateEventArgs(UpdateItem.BLUETOOTH));
                }
            }
        }

        public event OnChangeNotificationHandler OnChangeNotification;

        public void Dispose()
        {
            // Clean the collection
            if (Devices.Count > 0)
            {
                Devices.Clear();
            }
        }

        /// <summary>
        /// Returns at once because the scan runs on a thread pool thread, so Devices may still be
        /// empty and Ready false right after construction.
        /// </summary>
        public Bluetooths()
        {
            //  Query BT information
            ThreadPool.QueueUserWorkItem(QueryBluetooth);
        }

        /// <summary>
        /// Appends names to Devices without clearing it, so callers clear first. The state argument
        /// is not used, which lets the same method serve as a WaitCallback and as a direct call
        /// with null. It ends by setting Ready to true.
        /// </summary>
        private void QueryBluetooth(object state)
        {
            LogWrapper.Info("[Bluetooth] Start to retrieve bluetooth device information from SetupDi");

            // Refer from http://msdn.microsoft.com/en-us/library/1d5w1tcf.aspx
            DeviceClass classBluetooth = new DeviceClass(DeviceGUID.Bluetooth);   // BLUETOOTH
            foreach (Device _device in classBluetooth.Devices)
            {
                LogWrapper.DebugFormat("[BLUETOOTH]: standard BT device name {0}", _device.Name);
                // file the BT information
                if (!IsListed(_device.Name))
                    Devices.Add(new Bluetooth(_device.Name));
            }

            // Names already added from the standard class are skipped by IsListed, so a device
            // that appears in both classes is listed once.
            DeviceClass classBluetoothBtw = new DeviceClass(DeviceGUID.BluetoothBtw);   // BLUETOOTH BTW
            foreach (Device _device in classBluetoothBtw.Devices)
            {
                LogWrapper.DebugFormat("[BLUETOOTH]: BTW device name {0}", _device.Name);
                // file the BT information
                if (!IsListed(_device.Name))
                    Devices.Add(new Bluetooth(_device.Name));
            }

            
            Ready = true;

            LogWrapper.Info("[Bluetooth] End to retrieve bluetooth device information from SetupDi");
        }

        /// <summary>
        /// Whether a device of this name is already in the collection.
        /// </summary>
        private bool IsListed(string name)
        {
            foreach (IBluetooth item in Devices)
            {
                // String.Equals(string) is an ordinal, case-sensitive comparison, so names that
                // differ only in case count as different devices.
                if (item.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        public void BTChangeNotificationCallback()
        {
            LogWrapper.Debug("[BLUETOOTH]: Receive device change notification.");

            lock (queryLock)
            if (CheckCurrentState())
            {
                // Copies the current references into a new list before Devices is cleared; a
                // Collection that only wrapped Devices would become empty as well.
                Collection<IBluetooth> oldBluetooths = new Collection<IBluetooth>(new List<IBluetooth>(Devices));
                // Clean the collection
                Devices.Clear();

                // Query bluetooth device and close handle
                QueryBluetooth(null);

                // Compare to see if the Bluetooth device is a real change
                bool same = false;
                // Counts must match first. sameCount then starts at the list size and drops by one
                // for each new name found among the old ones. Example: old {A, B} and new {A, C}
                // give 2, then 1 after A, and it stays 1 for C, so a change is reported. Because
                // IsListed keeps names unique, zero means both lists hold the same names.
                if (Devices.Count == oldBluetooths.Count)
                {
                    int sameCount = devices.Count;
                    foreach (Bluetooth current in Devices)
                    {
                        foreach (Bluetooth old in oldBluetooths)
                        {
                            if (current.Name == old.Name)
                            {
                                sameCount--;
                                break;
                            }
                        }
                    }

                    if (sameCount == 0)
                    {
                        same = true;
                    }
                }

                if (same == false)
                {
                    if (OnChangeNotification != null)
                    {
                        LogWrapper.Debug("[BLUETOOTH]: Send bluetooth change notification");
                        OnChangeNotification(this, new UpdateEventArgs(UpdateItem.BLUETOOTH));
                    }
                }
            }
        }

        /// <summary>
        /// Process the thread safe
        /// </summary>
        /// <returns></returns>
        private bool CheckCurrentState()
        {
            // Checks Ready up to five times with four 50 ms sleeps in between, about 200 ms in
            // all, and returns false if the scan still has not finished.
            int count = 4;
            while (!Ready) 
            {                  
                if (count == 0)
                    return false;

                Thread.Sleep(50);
                count--;
            }

            return true;
        }
    }
}
