/*
 * Detects a hardware monitoring chip and keeps its voltage, temperature and fan readings current
 * on a background thread. The constructor queues InitSensor on the thread pool. InitSensor tries
 * the ITE path through ITEIOWrapper, then the SMSC path through the eportd.dll calls, and falls
 * back to reporting no sensor. On success it sizes the Voltages, Temperatures and Tachometers
 * collections and starts the matching monitor loop. That loop rewrites the Value and Valid of each
 * element under a lock on this instance, sets Ready after its first pass and raises
 * OnChangeNotification. Dispose takes the same lock, stops the loop and releases the native
 * resources.
 */
namespace eSettings.Model.Computer.Component.Sensor
{
    using System;
    using System.Collections.ObjectModel;
    using System.Threading;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using eSettings.Model.ComputerInterface.Component.Sensor;
    using eSettings.Model.ComputerInterface;
    using eSettings.Model.Library;
    using eSettings.Logger;


    /// <summary>
    /// One instance owns one detection attempt and at most one monitor thread. Every lock(this)
    /// block, the Synchronized Dispose and the Synchronized event accessors share this object's
    /// monitor. A loop pass, Dispose and handler subscription therefore never overlap.
    /// </summary>
    internal class Sensor : MarshalByRefObject, ISensor, IActive, IDisposable
    {
        /// <summary>
        /// Written once by InitSensor from the pool thread, with no lock. It stays NONE until
        /// detection succeeds, and also when detection finds nothing.
        /// </summary>
        private SensorType type = SensorType.NONE;

        #region ISensor Members

        private Collection<IVoltage> voltages;
        /// <summary>
        /// The collection is created on first access, under the lock, and the same instance is
        /// returned every time. Callers get the live collection that InitSensorsCollection fills
        /// and that the monitor threads update in place while holding the lock on this object.
        /// </summary>
        public Collection<IVoltage> Voltages
        {
            get
            {
                Collection<IVoltage> coll;
                lock (this)
                {
                    if (this.voltages == null)
                    {
                        this.voltages = new Collection<IVoltage>();
                    }
                    coll = this.voltages;
                }
                return coll;
            }
        }

        private Collection<ITemperature> temperatures;
        /// <summary>
        /// Same lazy, locked creation as Voltages. Positions in this collection match the diode or
        /// TMPIN order that the monitor loops use.
        /// </summary>
        public Collection<ITemperature> Temperatures
        {
            get
            {
                Collection<ITemperature> coll;
                lock (this)
                {
                    if (this.temperatures == null)
                    {
                        this.temperatures = new Collection<ITemperature>();
                    }
                    coll = this.temperatures;
                }
                return coll;
            }
        }

        private Collection<ITachometer> tachometers;
        /// <summary>
        /// Same lazy, locked creation as Voltages. Position i receives tachometer reading i+1 from
        /// either monitor loop.
        /// </summary>
        public Collection<ITachometer> Tachometers
        {
            get
            {
                Collection<ITachometer> coll;
                lock (this)
                {
                    if (this.tachometers == null)
                    {
                        this.tachometers = new Collection<ITachometer>();
                    }
                    coll = this.tachometers;
                }
                return coll;
            }
        }

        /// <summary>
        /// Element counts for the three collections, set by InitSensor before InitSensorsCollection
        /// runs. ITE uses 8, 3 and 3; SMSC uses 5, 4 and 4. ITEMonitorProc also uses them as loop
        /// bounds.
        /// </summary>
        private int numberOfVolt;
        private int numberOfTemp;
        private int numberOfTacho;

        /// <summary>
        /// Becomes true only when one of the two detection paths succeeds. It is written without a
        /// lock, so it can read false until InitSensor has finished.
        /// </summary>
        private bool isSupportSensor = false;
        public bool IsSupportSensor
        {
            get { return isSupportSensor; }
        }

        private bool ready = false;
        /// <summary>
        /// Set to true on the no-sensor path at the end of InitSensor, or by a monitor loop after
        /// its first complete pass. When it is true, detection is over and, if a sensor exists, the
        /// collections hold at least one reading pass.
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
        /// True only after the ITE path succeeds. Dispose relies on it to decide whether the ITE
        /// driver must be removed on 64-bit processes.
        /// </summary>
        private bool ITE = false;
        public bool IsITE
        {
            get { return ITE; }
        }

        /// <summary>
        /// Reports which detection path won: ITE, SMSC or NONE. The value is only final once Ready
        /// is true.
        /// </summary>
        public SensorType Type
        {
            get { return this.type; }
        }

        #endregion

        /// <summary>
        /// Returns a code that InitSensor casts to SensorReturn, where 0 means success. sd_close is
        /// called in Dispose whatever path was taken.
        /// </summary>
        [DllImport("eportd.dll")]
        private static extern int sd_init();

        [DllImport("eportd.dll")]
        private static extern int sd_close();

        /// <summary>
        /// Fills SD with the groups selected by flag. SMSCMonitorProc always passes SD_ALL_FLAG and
        /// treats any result other than SD_SUCCESS as a pass with no valid readings.
        /// </summary>
        [DllImport("eportd.dll")]
        private static extern int sd_get_sensor_data(byte flag, ref SensorData SD);

        /// <summary>
        /// Passed by ref to native code, so the order and types of its fields define the memory
        /// layout the native side writes to. Reordering fields or changing their types would
        /// misplace every reading.
        /// </summary>
        private struct SensorData
        {
            public uint ver;
            public VoltageStruct voltage;
            public TemperatureStruct temparature;
            public TachometerStruct tachometer;
        }

        /// <summary>
        /// Each float has a bit in valid_flag, from V25_VALID_BIT through V12_VALID_BIT. A float is
        /// copied only when its bit is set.
        /// </summary>
        private struct VoltageStruct
        {
            public byte valid_flag;
            public float v25;
            public float vccp;
            public float vcc;
            public float v5;
            public float v12;
        }

        /// <summary>
        /// Each diode and the internal reading are single bytes. They are copied into
        /// Temperature.Degree only when their bit in valid_flag is set.
        /// </summary>
        public struct TemperatureStruct
        {
            public byte valid_flag;
            public byte diode1;
            public byte diode2;
            public byte diode3;
            public byte _internal;
        }

        /// <summary>
        /// Four ushort tachometer values, each guarded by its bit in valid_flag, from
        /// TACHO1_VALID_BIT through TACHO4_VALID_BIT.
        /// </summary>
        private struct TachometerStruct
        {
            public byte valid_flag;
            public ushort tacho1;
            public ushort tacho2;
            public ushort tacho3;
            public ushort tacho4;
        }

        /// <summary>
        /// One bit per reading within a group's valid_flag. The masks restart at 0x01 in each group
        /// because each group has its own flag byte.
        /// </summary>
        private const byte V25_VALID_BIT = 0x01;
        private const byte VCCP_VALID_BIT = 0x02;
        private const byte VCC_VALID_BIT = 0x04;
        private const byte V5_VALID_BIT = 0x08;
        private const byte V12_VALID_BIT = 0x10;

        private const byte DIODE1_VALID_BIT = 0x01;
        private const byte DIODE2_VALID_BIT = 0x02;
        private const byte DIODE3_VALID_BIT = 0x04;
        private const byte INTERNAL_VALID_BIT = 0x08;

        private const byte TACHO1_VALID_BIT = 0x01;
        private const byte TACHO2_VALID_BIT = 0x02;
        private const byte TACHO3_VALID_BIT = 0x04;
        private const byte TACHO4_VALID_BIT = 0x08;

        /// <summary>
        /// Returns true only when every bit of mask is set in target. For example, with target
        /// 0x05, mask 0x04 gives true and mask 0x02 gives false. The monitor loop only ever passes
        /// single-bit masks.
        /// </summary>
        private bool isValid(byte target, byte mask)
        {
            if ((target & mask) == mask)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Set only inside lock(this) after checking disposed. Dispose, which holds the same lock,
        /// aborts it and clears it.
        /// </summary>
        private Thread sensorMonitorThread = null;
        /// <summary>
        /// Checked under the lock before a monitor thread starts. If Dispose has already run by the
        /// time detection finishes, no thread is created.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Pause between passes, in milliseconds. Only SMSCMonitorProc changes it, doubling it
        /// after passes with no valid reading and resetting it to 5000 after a pass with a valid
        /// one. ITEMonitorProc reads it but never changes it.
        /// </summary>
        private int sensorMonitorThreadInterval = 5000;

        /// <summary>
        /// Returns at once, before detection runs. Callers must watch Ready or OnChangeNotification
        /// rather than reading Type, IsSupportSensor or the collections right after construction.
        /// </summary>
        public Sensor()
        {
            //do initialization within a thread , otherwise remoting will slow down and be cut off if this part of code is executed in the main thread by unknown reason
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.InitSensor));
        }

        /// <summary>
        /// Result codes from sd_init and sd_get_sensor_data. InitSensor logs each non-success code
        /// and moves on to the no-sensor fallback. A value outside this set matches no case and
        /// reaches the fallback without a specific log line.
        /// </summary>
        public enum SensorReturn
        {
            SD_SUCCESS = 0,
            SD_PORTIO_FAILED = 1,
            SD_FOUND_NO_SENSOR = 2,
            SD_EXCEPTION = 3,
            SD_FAILED = 4,
            SD_FOUND_NO_SMBUS = 5
        }

        /// <summary>
        /// Group selectors for sd_get_sensor_data, one bit per SensorData group.
        /// </summary>
        const byte SD_VOLTAGE_FLAG = 0x01;
        const byte SD_TEMPERATURE_FLAG = 0x02;
        const byte SD_TACHOMETER_FLAG = 0x04;
        /// <summary>
        /// Equal to 0x01 | 0x02 | 0x04, so one call requests voltages, temperatures and tachometers
        /// together.
        /// </summary>
        const byte SD_ALL_FLAG = 0x07;

        /// <summary>
        /// Runs on a pool thread queued by the constructor. It sets the fields describing the
        /// sensor, sizes the collections and starts a monitor thread. The ITE path and the SMSC
        /// path each return immediately on success. The Ready flag is set here only when both paths
        /// fail; otherwise the started loop sets it.
        /// </summary>
        private void InitSensor(Object state)
        {
            LogWrapper.Info("[SENSOR]: Try to start the sensor monitoring thread");

            LogWrapper.Info("[SENSOR]: Try to read ITE sensor");
            // The ITE path is tried in every 64-bit process. A 32-bit process tries it only when
            // the ZntPort service is both present and active; otherwise detection goes straight to
            // the SMSC check.
            if (IntPtr.Size != 4 ||
                ((ServicesInfo.ZntPort.Present == true) &&
                (ServicesInfo.ZntPort.Active == true)))
            {
                LogWrapper.Info("[SENSOR]: ZntPort service is present and active");
                try
                {
                    if (ITEIOWrapper.Check_ITE_Chip())
                    {
                        LogWrapper.Debug("[SENSOR]: Found ITE sensor");
                        // These fields are set before the thread starts, so that Type and IsITE
                        // are already final when the first notification fires.
                        ITE = true;
                        isSupportSensor = true;
                        type = SensorType.ITE;

                        // The counts must be set before InitSensorsCollection runs, because they
                        // decide how many elements it creates and how far ITEMonitorProc loops.
                        numberOfVolt = 8;
                        numberOfTemp = 3;
                        numberOfTacho = 3;
                        InitSensorsCollection();
                        // The disposed check and Start must run together under the lock that
                        // Dispose also takes. Otherwise Dispose could run between them, and a
                        // thread would start that nothing ever stops.
                        lock (this)
                        {
                            if (!disposed)
                            {
                                sensorMonitorThread = new Thread(new ThreadStart(ITEMonitorProc));
                                sensorMonitorThread.Start();
                            }
                        }
                        LogWrapper.Info("[SENSOR]: Succeed to start ITE sensor monitoring thread");
                        // Returns even when disposed prevented the thread from starting. In that
                        // case Ready stays false, because no loop ever runs.
                        return;
                    }
                }
                catch(Exception e)
                {
                    // An exception from the ITE probe is logged but not rethrown, so detection
                    // falls through to the SMSC attempt instead of ending the pool work item.
                    LogWrapper.ErrorFormat("Exception occurs when calling Check_ITE_Chip. Message is {0}\n{1}", e.Message, e.StackTrace );
                }
            }

            LogWrapper.Debug("[SENSOR]: Failed to read ITE sensor");
            LogWrapper.Debug("[SENSOR]: Try to read SMSC sensor");
            // The SMSC path needs the TvicPort service to be both present and active; without it,
            // detection ends on the no-sensor fallback.
            if ((ServicesInfo.TvicPort.Present == true) && (ServicesInfo.TvicPort.Active == true))
            {
                // The int from sd_init is cast to SensorReturn so that each known failure code can
                // get its own debug log line.
                switch ((SensorReturn)sd_init())
                {
                    case SensorReturn.SD_SUCCESS:
                        LogWrapper.Debug("[SENSOR]: found SMSC sensor");
                        isSupportSensor = true;
                        type = SensorType.SMSC;
                        
                        numberOfVolt = 5;
                        numberOfTemp = 4;
                        numberOfTacho = 4;
                        InitSensorsCollection();
                        lock (this)
                        {
                            if (!disposed)
                            {
                                sensorMonitorThread = new Thread(new ThreadStart(SMSCMonitorProc));
                                sensorMonitorThread.Start();
                            }
                        }
                        LogWrapper.Info("[SENSOR]: Succueed to start SMSC sensor monitoring thread");
                        return;
                    // Each failure case only logs and breaks, so every non-success code ends the
                    // same way: in the no-sensor fallback below.
                    case SensorReturn.SD_PORTIO_FAILED:
                        LogWrapper.Debug("[SENSOR]: PortIO failed");
                        break;
                    case SensorReturn.SD_FOUND_NO_SENSOR:
                        LogWrapper.Debug("[SENSOR]: Sensor not found");
                        break;
                    case SensorReturn.SD_EXCEPTION:
                        LogWrapper.Debug("[SENSOR]: Sensor module exception");
                        break;
                    case SensorReturn.SD_FAILED:
                        LogWrapper.Debug("[SENSOR]: Sensor Module failed");
                        break;
                    case SensorReturn.SD_FOUND_NO_SMBUS:
                        LogWrapper.Debug("[SENSOR]: SMBus not found");
                        break;
                }
            }

            LogWrapper.Debug("[SENSOR]: Failed to read SMSC sensor");
            LogWrapper.Debug("[SENSOR]: There is no sensor support found on this machine");
            // Reached when neither path succeeds or returns. It resets the flags explicitly,
            // because an ITE attempt that threw may already have set IsITE or IsSupportSensor.
            isSupportSensor = false;
            type = SensorType.NONE;
            // Set through the locking property, so that a reader on another thread sees the flag
            // once the search has ended with no sensor.
            this.Ready = true;
            LogWrapper.Info("[SENSOR]: End to retrive sensor information.");
        }

        /// <summary>
        /// Rebuilds the three collections with numberOfVolt, numberOfTemp and numberOfTacho
        /// elements, each with Index equal to its position. The monitor loops cast elements by
        /// position, so position i must stay the i-th hardware reading.
        /// </summary>
        private void InitSensorsCollection()
        {
            // The collections are cleared first, so a second call cannot leave elements from an
            // earlier count behind.
            this.Voltages.Clear();
            for (int i = 0; i < this.numberOfVolt; i++)
            {
                Voltage v = new Voltage();
                v.Index = i;
                this.Voltages.Add(v);
            }

            this.Temperatures.Clear();

            for (int i = 0; i < this.numberOfTemp; i++)
            {
                Temperature t = new Temperature();
                t.Index = i;
                this.Temperatures.Add(t);
            }

            this.Tachometers.Clear();
            for (int i = 0; i < this.numberOfTacho; i++)
            {
                Tachometer t = new Tachometer();
                t.Index = i;
                this.Tachometers.Add(t);
            }
        }

        /// <summary>
        /// Polls every SMSC reading on each pass and copies the valid ones into the fixed
        /// collection slots. Voltages 0 to 4 are v25, vccp, vcc, v5 and v12. Temperatures 0 to 3
        /// are diode1 to diode3 and the internal sensor. Tachometers 0 to 3 are tacho1 to tacho4.
        /// The pass interval backs off while nothing is valid. The loop ends only by abort or by
        /// that backoff.
        /// </summary>
        private void SMSCMonitorProc()
        {
            SensorData sensordata = new SensorData();
            Voltage v = null;
            Temperature t = null;
            Tachometer tacho = null;
            int validCount;

            while (true)
            {
                // After a failed call the struct is replaced with a zeroed one, so every
                // valid_flag is 0. The pass then marks all thirteen readings invalid instead of
                // reusing stale numbers.
                if ((SensorReturn)sd_get_sensor_data(SD_ALL_FLAG, ref sensordata) != SensorReturn.SD_SUCCESS)
                {
                    sensordata = new SensorData();
                }
                // All thirteen updates happen inside one lock, so a pass cannot interleave with
                // Dispose or with the event accessors, which use the same monitor.
                lock (this)
                {
                    // 13 is 5 voltages plus 4 temperatures plus 4 tachometers, one per reading
                    // checked below. Each invalid reading subtracts 1, so 0 means the pass
                    // produced nothing usable.
                    validCount = 13;
                    v = (Voltage)this.Voltages[0];
                    if (v != null)
                    {
                        // The assignment inside the condition stores the validity bit on the
                        // element and also chooses the branch. An invalid reading keeps its
                        // previous Value but is flagged Valid false.
                        if (v.Valid = this.isValid(sensordata.voltage.valid_flag, V25_VALID_BIT))
                        {
                            v.Value = sensordata.voltage.v25;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    v = (Voltage)this.Voltages[1];
                    if (v != null)
                    {
                        if (v.Valid = this.isValid(sensordata.voltage.valid_flag, VCCP_VALID_BIT))
                        {
                            v.Value = sensordata.voltage.vccp;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    v = (Voltage)this.Voltages[2];
                    if (v != null)
                    {
                        if (v.Valid = this.isValid(sensordata.voltage.valid_flag, VCC_VALID_BIT))
                        {
                            v.Value = sensordata.voltage.vcc;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    v = (Voltage)this.Voltages[3];
                    if (v != null)
                    {
                        if (v.Valid = this.isValid(sensordata.voltage.valid_flag, V5_VALID_BIT))
                        {
                            v.Value = sensordata.voltage.v5;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    v = (Voltage)this.Voltages[4];
                    if (v != null)
                    {
                        if (v.Valid = this.isValid(sensordata.voltage.valid_flag, V12_VALID_BIT))
                        {
                            v.Value = sensordata.voltage.v12;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    // Diode bytes are stored as whole degrees with no scaling. Slots 0 to 2 follow
                    // diode1 to diode3.
                    t = (Temperature)this.Temperatures[0];
                    if (t != null)
                    {
                        if (t.Valid = this.isValid(sensordata.temparature.valid_flag, DIODE1_VALID_BIT))
                        {
                            t.Degree = sensordata.temparature.diode1;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    t = (Temperature)this.Temperatures[1];
                    if (t != null)
                    {
                        if (t.Valid = this.isValid(sensordata.temparature.valid_flag, DIODE2_VALID_BIT))
                        {
                            t.Degree = sensordata.temparature.diode2;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    t = (Temperature)this.Temperatures[2];
                    if (t != null)
                    {
                        if (t.Valid = this.isValid(sensordata.temparature.valid_flag, DIODE3_VALID_BIT))
                        {
                            t.Degree = sensordata.temparature.diode3;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    t = (Temperature)this.Temperatures[3];
                    if (t != null)
                    {
                        if (t.Valid = this.isValid(sensordata.temparature.valid_flag, INTERNAL_VALID_BIT))
                        {
                            // Slot 3 holds the internal reading, widened from byte to int. Its
                            // range is therefore 0 to 255, like the diodes.
                            t.Degree = (int)sensordata.temparature._internal;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    // The parenthesised comparison with true behaves the same as the voltage
                    // branches: it stores Valid and branches on it.
                    tacho = (Tachometer)this.Tachometers[0];
                    if (tacho != null)
                    {
                        if ((tacho.Valid = this.isValid(sensordata.tachometer.valid_flag, TACHO1_VALID_BIT)) == true)
                        {
                            tacho.Value = sensordata.tachometer.tacho1;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    tacho = (Tachometer)this.Tachometers[1];
                    if (tacho != null)
                    {
                        if ((tacho.Valid = this.isValid(sensordata.tachometer.valid_flag, TACHO2_VALID_BIT)) == true)
                        {
                            tacho.Value = sensordata.tachometer.tacho2;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    tacho = (Tachometer)this.Tachometers[2];
                    if (tacho != null)
                    {
                        if ((tacho.Valid = this.isValid(sensordata.tachometer.valid_flag, TACHO3_VALID_BIT)) == true)
                        {
                            tacho.Value = sensordata.tachometer.tacho3;
                        }
                        else
                        {
                            validCount--;
                        }
                    }

                    tacho = (Tachometer)this.Tachometers[3];
                    if (tacho != null)
                    {
                        if ((tacho.Valid = this.isValid(sensordata.tachometer.valid_flag, TACHO4_VALID_BIT)) == true)
                        {
                            tacho.Value = sensordata.tachometer.tacho4;
                        }
                        else
                        {
                            validCount--;
                        }
                    }
                }

                // Set after the first pass even if every reading was invalid, so waiters are
                // released once polling has actually taken place.
                if (!this.Ready)
                {
                    this.Ready = true;
                }

                // Listeners are notified only when at least one reading was valid. An all-invalid
                // pass changes Valid flags silently.
                if (validCount > 0)
                {
                    if (this.changeHandler != null)
                    {
                        changeHandler(this, new UpdateEventArgs(UpdateItem.ALLSENSOR));
                    }
                }

                // With nothing valid, the interval doubles after each pass. Starting from 5000:
                // 10000, 20000, 40000, then 80000, which exceeds 60000. The loop therefore returns
                // after the fourth all-invalid pass in a row, without a final sleep, leaving every
                // element marked invalid.
                if (validCount == 0)
                {
                    sensorMonitorThreadInterval *= 2;                         // gradually increase the interval until it is larger than 60 second then stop the thread and remove itself
                    if (sensorMonitorThreadInterval > 60000)
                    {
                        return;
                    }
                }
                else
                {
                    // Any pass with at least one valid reading restarts the backoff, so the next
                    // run of invalid passes again needs four passes to stop the thread.
                    if (sensorMonitorThreadInterval > 5000)                 // whenver we have a good reading , change the interval back to 5 second
                    {
                        sensorMonitorThreadInterval = 5000;
                    }
                }

                Thread.Sleep(sensorMonitorThreadInterval);

            }
        }


        /// <summary>
        /// Reads each ITE channel through ITEIOWrapper, choosing the call by loop index. It clamps
        /// or flags out-of-range values and notifies listeners after every pass, whether or not any
        /// reading was valid. There is no backoff or exit condition, so the loop runs until Dispose
        /// aborts the thread.
        /// </summary>
        private void ITEMonitorProc()
        {
            Voltage v = null;
            Temperature t = null;
            Tachometer tacho = null;
            while (true)
            {
                lock (this)
                {

                    // Element i receives VIN i, for i from 0 to 7. An index outside the switch
                    // would leave the Value unchanged, which is why numberOfVolt must not exceed
                    // 8.
                    for (int i = 0; i < this.numberOfVolt; i++)
                    {
                        v = (Voltage)this.Voltages[i];
                        if (v != null)
                        {
                            switch (i)
                            {
                                case 0: v.Value = ITEIOWrapper.Read_VIN0();
                                    break;
                                case 1: v.Value = ITEIOWrapper.Read_VIN1();
                                    break;
                                case 2: v.Value = ITEIOWrapper.Read_VIN2();
                                    break;
                                case 3: v.Value = ITEIOWrapper.Read_VIN3();
                                    break;
                                case 4: v.Value = ITEIOWrapper.Read_VIN4();
                                    break;
                                case 5: v.Value = ITEIOWrapper.Read_VIN5();
                                    break;
                                case 6: v.Value = ITEIOWrapper.Read_VIN6();
                                    break;
                                case 7: v.Value = ITEIOWrapper.Read_VIN7();
                                    break;
                            }
                            // A negative voltage is treated as a failed read: it is stored as 0
                            // and flagged invalid. Zero and positive values are accepted as valid.
                            if (v.Value < 0)
                            {
                                v.Value = 0;
                                v.Valid = false;
                            }
                            else
                            {
                                v.Valid = true;
                            }
                        }

                    }

                    // Element i receives TMPIN i+1, truncated from float to int, so 45.9 would be
                    // stored as 45.
                    for (int i = 0; i < this.numberOfTemp; i++)
                    {
                        t = (Temperature)this.Temperatures[i];
                        if (t != null)
                        {
                            switch (i)
                            {
                                case 0: t.Degree = (int)ITEIOWrapper.Read_TMPIN1();
                                    break;
                                case 1: t.Degree = (int)ITEIOWrapper.Read_TMPIN2();
                                    break;
                                case 2: t.Degree = (int)ITEIOWrapper.Read_TMPIN3();
                                    break;
                            }
                            // Only the exact values -128 and 128 are treated as invalid. Any other
                            // value, including ones that are implausible, counts as a valid
                            // reading.
                            if (t.Degree == -128 || t.Degree == 128)
                            {
                                t.Valid = false;
                            }
                            else
                            {
                                t.Valid = true;
                            }
                        }
                        LogWrapper.DebugFormat("Temperature[{0}] value={1} valid={2}", i, t.Degree, t.Valid);
                    }

                    //for fan
                    for (int i = 0; i < this.numberOfTacho; i++)
                    {
                        tacho = (Tachometer)this.Tachometers[i];
                        if (tacho != null)
                        {
                            switch (i)
                            {
                                case 0: tacho.Value = (int)ITEIOWrapper.Read_FAN1();
                                    break;
                                case 1: tacho.Value = (int)ITEIOWrapper.Read_FAN2();
                                    break;
                                case 2: tacho.Value = (int)ITEIOWrapper.Read_FAN3();
                                    break;
                            }
                            // A fan value of 0 or below means no reading; it is stored as 0 and
                            // flagged invalid. Element i receives FAN i+1, truncated to int.
                            if (tacho.Value <= 0)
                            {
                                tacho.Value = 0;
                                tacho.Valid = false;
                            }
                            else
                            {
                                tacho.Valid = true;
                            }
                        }
                        LogWrapper.DebugFormat("Tachometers[{0}] value={1} valid={2}", i, tacho.Value, tacho.Valid);
                    }
                }

                if (!this.Ready)
                {
                    this.Ready = true;
                }
                // The event fires after every pass, unlike the SMSC loop, which fires only when
                // something was valid.
                if (this.changeHandler != null)
                {
                    changeHandler(this, new UpdateEventArgs(UpdateItem.ALLSENSOR));
                }

                // Uses the field's initial 5000 ms, because only the SMSC loop ever changes the
                // interval.
                Thread.Sleep(this.sensorMonitorThreadInterval);

            }
        }

        #region IDisposable Members


        /// <summary>
        /// Synchronized locks this instance, so Dispose waits for any monitor pass in progress. It
        /// also cannot run between InitSensor's disposed check and its thread start.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Dispose()
        {
            // Set first, so that an InitSensor still running on the pool thread will not start a
            // monitor thread afterwards.
            disposed = true;
            if (sensorMonitorThread != null)
            {
                // The thread reference is cleared after the abort, so a second Dispose call skips
                // this block.
                sensorMonitorThread.Abort();
                sensorMonitorThread = null;
                LogWrapper.Info("[SENSOR]: Stop update thread");
            }

            // Called on every Dispose, whichever detection path ran.
            sd_close();

            // remove the exported kernel layer driver
            // for 64-bit os only
            if (ITE && IntPtr.Size != 4)
            {
                ITEIOWrapper.Remove_ITEIO();
            }
        }

        #endregion

        /// <summary>
        /// Hides the 32-bit and 64-bit native bindings behind one set of static methods. Each
        /// method chooses the binding from IntPtr.Size, where 4 means a 32-bit process. The 64-bit
        /// Check_ITE_Chip also manages the lifetime of the ITE driver.
        /// </summary>
        internal class ITEIOWrapper
        {
            /// <summary>
            /// Binds iteio.dll through explicit EntryPoint names rather than plain method names.
            /// Each string must match the DLL's export exactly, or the call fails at first use.
            /// </summary>
            private class ITEIOWrapper_32
            {
                [DllImport("iteio.dll", EntryPoint = "?Check_ITE_Chip@@YGHXZ")]
                public static extern bool Check_ITE_Chip();

                [DllImport("iteio.dll", EntryPoint = "?Write_ITE_Register@@YGXHH@Z")]
                public static extern void Write_ITE_Register(int index, int data);

                [DllImport("iteio.dll", EntryPoint = "?Read_ITE_Register@@YGHH@Z")]
                public static extern int Read_ITE_Register(int index);

				[DllImport("iteio.dll", EntryPoint = "?Read_VIN0@@YGMXZ")]
                public static extern float Read_VIN0();

				[DllImport("iteio.dll", EntryPoint = "?Read_VIN1@@YGMXZ")]
                public static extern float Read_VIN1();

				[DllImport("iteio.dll", EntryPoint = "?Read_VIN2@@YGMXZ")]
                public static extern float Read_VIN2();

				[DllImport("iteio.dll", EntryPoint = "?Read_VIN3@@YGMXZ")] 
                public static extern float Read_VIN3();

				[DllImport("iteio.dll", EntryPoint = "?Read_VIN4@@YGMXZ")] 
                public static extern float Read_VIN4();

				[DllImport("iteio.dll", EntryPoint = "?Read_VIN5@@YGMXZ")]
                public static extern float Read_VIN5();

				[DllImport("iteio.dll", EntryPoint = "?Read_VIN6@@YGMXZ")]
                public static extern float Read_VIN6();

				[DllImport("iteio.dll", EntryPoint = "?Read_VIN7@@YGMXZ")]
                public static extern float Read_VIN7();

				[DllImport("iteio.dll", EntryPoint = "?Read_FAN1@@YGMXZ")]
                public static extern float Read_FAN1();

				[DllImport("iteio.dll", EntryPoint = "?Read_FAN2@@YGMXZ")]
                public static extern float Read_FAN2();

				[DllImport("iteio.dll", EntryPoint = "?Read_FAN3@@YGMXZ")]
                public static extern float Read_FAN3();

				[DllImport("iteio.dll", EntryPoint = "?Read_TMPIN1@@YGMXZ")]
                public static extern float Read_TMPIN1();

				[DllImport("iteio.dll", EntryPoint = "?Read_TMPIN2@@YGMXZ")]
                public static extern float Read_TMPIN2();

				[DllImport("iteio.dll", EntryPoint = "?Read_TMPIN3@@YGMXZ")]
                public static extern float Read_TMPIN3();
            }

            /// <summary>
            /// Binds iteio_64.dll by plain method names. Fan reads return long and temperature
            /// reads return int here, while the 32-bit binding returns float for both.
            /// </summary>
            private class ITEIOWrapper_64
            {
                // wrap enter_cfg_mode as well for 64-bit only
                [DllImport("iteio_64.dll")]
                public static extern int enter_cfg_mode();

                [DllImport("iteio_64.dll")]
                public static extern bool Check_ITE_Chip();

                [DllImport("iteio_64.dll")]
                public static extern void Write_ITE_Register(int index, int data);

                [DllImport("iteio_64.dll")]
                public static extern int Read_ITE_Register(int index);

                [DllImport("iteio_64.dll")]
                public static extern float Read_VIN0();

                [DllImport("iteio_64.dll")]
                public static extern float Read_VIN1();

                [DllImport("iteio_64.dll")]
                public static extern float Read_VIN2();

                [DllImport("iteio_64.dll")]
                public static extern float Read_VIN3();

                [DllImport("iteio_64.dll")]
                public static extern float Read_VIN4();

                [DllImport("iteio_64.dll")]
                public static extern float Read_VIN5();

                [DllImport("iteio_64.dll")]
                public static extern float Read_VIN6();

                [DllImport("iteio_64.dll")]
                public static extern float Read_VIN7();

                /// <summary>
                /// This long becomes a float when the public Read_FAN wrappers return it.
                /// ITEMonitorProc then truncates it to int.
                /// </summary>
                [DllImport("iteio_64.dll")]
                public static extern long Read_FAN1();

                [DllImport("iteio_64.dll")]
                public static extern long Read_FAN2();

                [DllImport("iteio_64.dll")]
                public static extern long Read_FAN3();

                /// <summary>
                /// This int is widened to float by the public Read_TMPIN wrappers, and
                /// ITEMonitorProc casts it back to int.
                /// </summary>
                [DllImport("iteio_64.dll")]
                public static extern int Read_TMPIN1();

                [DllImport("iteio_64.dll")]
                public static extern int Read_TMPIN2();

                [DllImport("iteio_64.dll")]
                public static extern int Read_TMPIN3();
            }

            /// <summary>
            /// Declared only against iteio_64.dll. Callers in this file invoke it only in a 64-bit
            /// process: from the failure paths of Check_ITE_Chip, and from Dispose after a
            /// successful ITE detection.
            /// </summary>
            [DllImport("iteio_64.dll")]
            public static extern int Remove_ITEIO();

            /// <summary>
            /// In a 32-bit process this forwards directly. In a 64-bit process it first calls
            /// enter_cfg_mode and then probes the chip. Every path that returns false also calls
            /// Remove_ITEIO, so the driver stays loaded only when the chip is found.
            /// </summary>
            public static bool Check_ITE_Chip()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Check_ITE_Chip();
                }
                else
                {
                    // A return value of 0 from enter_cfg_mode ends detection here. The driver is
                    // removed before returning false, and Check_ITE_Chip is not called.
                    if (ITEIOWrapper_64.enter_cfg_mode() == 0)
                    {
                        LogWrapper.DebugFormat("[SENSOR] enter_cfg_mode returns 0. Calling Remove_ITEIO.");
                        ITEIOWrapper.Remove_ITEIO();
                        return false;
                    }

                    // found starts false, so if the probe throws, the finally block still removes
                    // the driver before the exception reaches InitSensor's catch.
                    bool found = false;
                    try
                    {
                        found = ITEIOWrapper_64.Check_ITE_Chip();
                    }
                    finally
                    {
                        if (!found)
                        {
                            ITEIOWrapper.Remove_ITEIO();
                        }
                    }
                    return found;
                }
            }

            /// <summary>
            /// Forwards to the binding for the current process bitness, like every other public
            /// wrapper below.
            /// </summary>
            public static void Write_ITE_Register(int index, int data)
            {
                if (IntPtr.Size == 4)
                {
                    ITEIOWrapper_32.Write_ITE_Register(index, data);
                }
                else
                {
                    ITEIOWrapper_64.Write_ITE_Register(index, data);
                }
            }

            public static int Read_ITE_Register(int index)
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_ITE_Register(index);
                }
                else
                {
                    return ITEIOWrapper_64.Read_ITE_Register(index);
                }
            }

            /// <summary>
            /// Each Read_VIN wrapper returns the native float unchanged. ITEMonitorProc treats a
            /// negative result as invalid.
            /// </summary>
            public static float Read_VIN0()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_VIN0();
                }
                else
                {
                    return ITEIOWrapper_64.Read_VIN0();
                }
            }

            public static float Read_VIN1()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_VIN1();
                }
                else
                {
                    return ITEIOWrapper_64.Read_VIN1();
                }
            }

            public static float Read_VIN2()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_VIN2();
                }
                else
                {
                    return ITEIOWrapper_64.Read_VIN2();
                }
            }

            public static float Read_VIN3()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_VIN3();
                }
                else
                {
                    return ITEIOWrapper_64.Read_VIN3();
                }
            }

            public static float Read_VIN4()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_VIN4();
                }
                else
                {
                    return ITEIOWrapper_64.Read_VIN4();
                }
            }

            public static float Read_VIN5()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_VIN5();
                }
                else
                {
                    return ITEIOWrapper_64.Read_VIN5();
                }
            }

            public static float Read_VIN6()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_VIN6();
                }
                else
                {
                    return ITEIOWrapper_64.Read_VIN6();
                }
            }

            public static float Read_VIN7()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_VIN7();
                }
                else
                {
                    return ITEIOWrapper_64.Read_VIN7();
                }
            }

            /// <summary>
            /// The 32-bit float result and the 64-bit long result are both returned as float, so
            /// callers see one signature on both bitnesses.
            /// </summary>
            public static float Read_FAN1()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_FAN1();
                }
                else
                {
                    return ITEIOWrapper_64.Read_FAN1();
                }
            }

            public static float Read_FAN2()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_FAN2();
                }
                else
                {
                    return ITEIOWrapper_64.Read_FAN2();
                }
            }

            public static float Read_FAN3()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_FAN3();
                }
                else
                {
                    return ITEIOWrapper_64.Read_FAN3();
                }
            }

            /// <summary>
            /// On 64-bit the native int is widened to float. On 32-bit the float is passed through.
            /// ITEMonitorProc truncates both to int.
            /// </summary>
            public static float Read_TMPIN1()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_TMPIN1();
                }
                else
                {
                    return ITEIOWrapper_64.Read_TMPIN1();
                }
            }

            public static float Read_TMPIN2()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_TMPIN2();
                }
                else
                {
                    return ITEIOWrapper_64.Read_TMPIN2();
                }
            }

            public static float Read_TMPIN3()
            {
                if (IntPtr.Size == 4)
                {
                    return ITEIOWrapper_32.Read_TMPIN3();
                }
                else
                {
                    return ITEIOWrapper_64.Read_TMPIN3();
                }
            }
        }

        #region IActive Members
        /// <summary>
        /// Backing delegate for OnChangeNotification, invoked from the monitor thread with
        /// UpdateItem.ALLSENSOR once per notifying pass.
        /// </summary>
        private OnChangeNotificationHandler changeHandler = null;
        public event OnChangeNotificationHandler OnChangeNotification
        {
            // Synchronized makes add and remove lock this instance, the same monitor that each
            // monitor pass holds while updating readings.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.changeHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.changeHandler -= value;
            }
        }

        #endregion
    }
}
