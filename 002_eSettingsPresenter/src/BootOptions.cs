/*
 * Shows the BIOS boot-device order and the fast-boot flag in a BootOptionsView, and writes user
 * changes back through IComputer.BIOS. The constructor wires the view's events and the computer's
 * update event, then loads the sequence. A reorder updates currentBootSequence and the view list
 * at once. The whole order is written to the BIOS one second after the last move. BIOS update
 * notifications reload the list or the fast-boot state while holding a mutex.
 */
using eSettings.Model;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;
using eSettings.View;
using System;
using System.Collections;
using System.Threading;

namespace eSettings.Presenter
{
    public class BootOptions
    {
        private IComputer computer;
        private BootOptionsView bootOptionsView;

        /// <summary>
        /// Holds boxed int values of BootDeviceID in the same order as the view's list; reorders
        /// edit it first, and the timer copies it to the BIOS.
        /// </summary>
        private ArrayList currentBootSequence;

        /// <summary>
        /// Created on the first valid move and restarted by each later move, so a burst of moves
        /// yields one BIOS write.
        /// </summary>
        private System.Windows.Forms.Timer setBootSequenceTimer;
        /// <summary>
        /// Created unowned; it makes update handlers on different threads run one at a time.
        /// </summary>
        private Mutex updateEventMutex;

        /// <summary>
        /// Kept so that the very delegate added to computer.OnUpdateEvent can be removed again when
        /// the view is disposed.
        /// </summary>
        private UpdateEventHandler OnUpdateEventProc;

        public BootOptions(BootOptionsView view, IComputer computer)
        {
            currentBootSequence = new ArrayList();
            updateEventMutex = new Mutex(false);

            // With no computer the presenter stays unwired: there is no view, no subscription and
            // the sequence stays empty.
            if (computer == null) return;

            this.computer = computer;

            bootOptionsView = (view != null) ? view : new BootOptionsView();
            bootOptionsView.Disposed += new EventHandler(bootOptionsView_Disposed);

            // The computer's update event is routed to the wrapper's ServerSideUpdateEventProc,
            // and this presenter listens on the wrapper's OnUpdateEvent rather than on the
            // computer directly.
            NotifyUpdateEventWrapper wrapper = new NotifyUpdateEventWrapper();
            wrapper.OnUpdateEvent += new UpdateEventHandler(wrapper_OnUpdateEvent);
            OnUpdateEventProc = new UpdateEventHandler(wrapper.ServerSideUpdateEventProc);

            // A failed subscription is logged and swallowed, so the view still gets wired and
            // loaded.
            try
            {
                computer.OnUpdateEvent += OnUpdateEventProc;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(
                 "### BootOptions hook computer OnUpdateEvent. {0}/n{1}", e.Message, e.StackTrace);
                eSettings.Logger.LogWrapper.DebugFormat("Exception occurs in BootOptions presenter constructor when trying to hook OnUpdateEvent. Message: {0}\n{1}", e.Message, e.StackTrace);
            }

            bootOptionsView.OnBootSequenceChanges += new BootSequenceHandler(bootOptionsView_OnBootSequenceChanges);
            bootOptionsView.OnEnableFastBootChanges += new EventHandler(bootOptionsView_OnEnableFastBootChanges);

            bootOptionsView.IsNB = computer.IsNB;

            // Fast boot is read only when this helper flag is set; a failing read is ignored and
            // the view keeps its own initial value.
            if (Library.Helper.isNB)
                try
                {
                    bootOptionsView.FastBootEnabled = computer.BIOS.FastBoot;
                }
                catch { }

            GetBootSequence();
        }

        private void bootOptionsView_Disposed(object sender, EventArgs e)
        {
            if (OnUpdateEventProc != null)
            {
                computer.OnUpdateEvent -= OnUpdateEventProc;
            }
        }

        /// <summary>
        /// Rebuilds both lists from the BIOS order. A null array leaves them untouched. Otherwise
        /// old entries are cleared from model and view together so their indexes stay aligned, each
        /// ID is appended to both, and the first entry is selected when any exist.
        /// </summary>
        private void GetBootSequence()
        {
            int[] bootSequence = computer.BIOS.BootSequence;
            if (bootSequence != null)
            {
                if (currentBootSequence.Count > 0)
                {
                    currentBootSequence.Clear();
                    bootOptionsView.ClearList();
                }
                for (int i = 0; i < bootSequence.Length; i++)
                {
                    currentBootSequence.Add(bootSequence[i]);
                    // The resource names carry BIOS markers (<SP> a space, <%s>/<%d> a name or slot) that nothing here fills.
                    bootOptionsView.AddItem(GetDesc((BootDeviceID)bootSequence[i]).Replace("<SP>", " ").Replace("<%s>", "").Replace("<%d>", "").Trim());
                }
                if (bootSequence.Length > 0)
                {
                    bootOptionsView.SelectedIndex = 0;
                }
            }
        }

        private void wrapper_OnUpdateEvent(Object sender, UpdateEventArgs args)
        {
            Console.WriteLine("[BootOptions Presenter] Receives {0} update.", args.UpdateItem.ToString());

            // Sets this thread's UI culture from eAPHelper before any reload looks up device names
            // through GetDesc.
            Thread.CurrentThread.CurrentUICulture = Framework.Utility.eAPHelper.GetCurrentUICulture();
            // Held for the whole switch and released in finally, so an exception from a BIOS read
            // does not leave the mutex owned.
            updateEventMutex.WaitOne();
            try
            {

            switch (args.UpdateItem)
            {
                case UpdateItem.BOOTOPTIONS:
                    {
                        GetBootSequence();
                        break;
                    }

                case UpdateItem.FASTBOOT:
                    {
                        bool fastBootEnabled = computer.BIOS.FastBoot;
                        if (fastBootEnabled != bootOptionsView.FastBootEnabled)
                        {
                            bootOptionsView.FastBootEnabled = fastBootEnabled;
                        }
                        break;
                    }

            }

            }
            finally
            {
                updateEventMutex.ReleaseMutex();
            }
        }

        private void bootOptionsView_OnBootSequenceChanges(int selected, int moveTo)
        {
            // Both indexes must lie within the current list; otherwise the request is dropped and
            // nothing changes.
            if (selected >= 0 && selected < currentBootSequence.Count && moveTo >= 0 && moveTo < currentBootSequence.Count)
            {
                InsertBootDevice(selected, moveTo);
                if (setBootSequenceTimer == null)
                {
                    setBootSequenceTimer = new System.Windows.Forms.Timer();
                    setBootSequenceTimer.Tick += new EventHandler(setBootSequenceTimer_Tick);
                    setBootSequenceTimer.Interval = 1000;
                }
                // Stop then Start restarts the one-second wait. For example, three moves 400 ms
                // apart give a single BIOS write about one second after the third.
                if (setBootSequenceTimer.Enabled == false)
                {
                    setBootSequenceTimer.Start();
                }
                else
                {
                    setBootSequenceTimer.Stop();
                    setBootSequenceTimer.Start();
                }
                bootOptionsView.InsertItem(selected, moveTo);
            }
        }

        /// <summary>
        /// Removes the item first, then inserts it at moveTo in the shortened list: [A,B,C,D] with
        /// selected 0 and moveTo 2 becomes [B,C,A,D]. There is no range check here; an out-of-range
        /// index makes ArrayList throw ArgumentOutOfRangeException.
        /// </summary>
        public void InsertBootDevice(int selected, int moveTo)
        {
            object obj = currentBootSequence[selected];
            currentBootSequence.RemoveAt(selected);
            currentBootSequence.Insert(moveTo, obj);
        }

        /// <summary>
        /// Copies the boxed IDs to an int array in list order, writes the full sequence to the
        /// BIOS, and stops the timer so it fires once per burst of moves.
        /// </summary>
        private void setBootSequenceTimer_Tick(Object sender, EventArgs e)
        {
            int[] BS = new int[currentBootSequence.Count];
            for (int i = 0; i < currentBootSequence.Count; i++)
            {
                BS[i] = (int)currentBootSequence[i];
            }
            computer.BIOS.BootSequence = BS;
            setBootSequenceTimer.Stop();
        }

        /// <summary>
        /// Pushes the view's checkbox state to the BIOS; if the write throws, the view is reset to
        /// the BIOS value so it does not show a setting that was not applied.
        /// </summary>
        private void bootOptionsView_OnEnableFastBootChanges(Object sender, EventArgs e)
        {
            try
            {
                computer.BIOS.FastBoot = bootOptionsView.FastBootEnabled;
            }
            catch
            {
                bootOptionsView.FastBootEnabled = computer.BIOS.FastBoot;
            }
        }

        /// <summary>
        /// Maps each listed BootDeviceID to its resource text; any other value, including an int
        /// outside the enum, yields UNKNOWN.
        /// </summary>
        public string GetDesc(BootDeviceID devID)
        {
            switch (devID)
            {
                case BootDeviceID.FLOPPY:
                    return Resources.BootOptionsStrings.FLOPPY;
                case BootDeviceID.HDD:
                    return Resources.BootOptionsStrings.HDD;
                case BootDeviceID.ODD:
                    return Resources.BootOptionsStrings.ODD;
                case BootDeviceID.SCSI:
                    return Resources.BootOptionsStrings.SCSI;
                case BootDeviceID.D2DRECOVERY:
                    return Resources.BootOptionsStrings.D2D;
                case BootDeviceID.LS120:
                    return Resources.BootOptionsStrings.LS120;
                case BootDeviceID.PCMCIA:
                    return Resources.BootOptionsStrings.PCMCIA;
                case BootDeviceID.LAN:
                    return Resources.BootOptionsStrings.NETBOOT;
                case BootDeviceID.ZIP:
                    return Resources.BootOptionsStrings.ZIP;
                case BootDeviceID.IEEE1394ODD:
                    return Resources.BootOptionsStrings.CDROM1394;
                case BootDeviceID.USBHDD:
                    return Resources.BootOptionsStrings.USBHDD;
                case BootDeviceID.USBODD:
                    return Resources.BootOptionsStrings.USBCDROM;
                case BootDeviceID.USBFLOPPY:
                    return Resources.BootOptionsStrings.USBFLOPPY;
                case BootDeviceID.USBFLASH:
                    return Resources.BootOptionsStrings.USBFLASH;
                case BootDeviceID.SECONDHDD:
                    return Resources.BootOptionsStrings.SECONDHDD;
                case BootDeviceID.USBZIP:
                    return Resources.BootOptionsStrings.USBZIP;
                case BootDeviceID.USBOTHER:
                    return Resources.BootOptionsStrings.USBOTHER;
                case BootDeviceID.OTHER:
                    return Resources.BootOptionsStrings.OTHER;
                default:
                    return Resources.BootOptionsStrings.UNKNOWN;
            }
        }
    }
}
