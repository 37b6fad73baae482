// Stand-in for the WMI event watcher of System.Management, which throws NotImplementedException under Mono.
// It serves the intrinsic events __InstanceCreationEvent, __InstanceDeletionEvent, __InstanceModificationEvent
// and their parent __InstanceOperationEvent, e.g.
//   SELECT * FROM __InstanceOperationEvent WITHIN 30 WHERE TargetInstance ISA "Win32_SoundDevice"
// as WMI serves them for classes without an event provider: it polls the classes that the ISA names in the
// machine folder (see Repository.cs) every WITHIN seconds and raises EventArrived for each instance that
// appeared, went away or changed since the poll before.
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace System.Management
{
    public class EventQuery : ObjectQuery
    {
        public EventQuery(string query) : base(query)
        {
        }
    }

    public class WqlEventQuery : EventQuery
    {
        public WqlEventQuery(string queryOrEventClassName)
            : base(queryOrEventClassName != null && queryOrEventClassName.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase)
                   ? queryOrEventClassName : "select * from " + queryOrEventClassName)
        {
        }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; }
    }

    public class ManagementEventWatcher : Component
    {
        readonly ManagementScope scope;
        readonly EventQuery query;
        readonly object sync = new object();
        Thread thread;
        ManualResetEvent stop;

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(EventQuery query) : this(new ManagementScope(Repository.DefaultNamespace), query)
        {
        }

        public ManagementEventWatcher(ManagementScope scope, EventQuery query)
        {
            this.scope = scope;
            this.query = query;
        }

        public void Start()
        {
            WqlQuery wql = WqlQuery.Parse(query.QueryString);
            lock (sync)
            {
                if (thread != null)
                    return;
                stop = new ManualResetEvent(false);
                ManualResetEvent stopped = stop;
                Dictionary<string, Instance>[] before = Snapshot(wql);
                thread = new Thread(() => Poll(wql, before, stopped));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public void Stop()
        {
            lock (sync)
            {
                if (thread == null)
                    return;
                stop.Set();
                thread = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            Stop();
            base.Dispose(disposing);
        }

        void Poll(WqlQuery wql, Dictionary<string, Instance>[] before, ManualResetEvent stopped)
        {
            // A query without WITHIN, or with WITHIN 0, polls every second here, whereas WMI
            // refuses an intrinsic event query without WITHIN for a class it has to poll.
            TimeSpan interval = TimeSpan.FromSeconds(wql.Within > 0 ? wql.Within : 1);
            while (!stopped.WaitOne(interval))
            {
                Dictionary<string, Instance>[] now = Snapshot(wql);
                for (int i = 0; i < now.Length; i++)
                {
                    foreach (KeyValuePair<string, Instance> pair in now[i])
                    {
                        Instance old;
                        if (!before[i].TryGetValue(pair.Key, out old))
                            Raise(wql, "__InstanceCreationEvent", pair.Value, null, stopped);
                        else if (old.Text.ToString() != pair.Value.Text.ToString())
                            Raise(wql, "__InstanceModificationEvent", pair.Value, old, stopped);
                    }
                    foreach (KeyValuePair<string, Instance> pair in before[i])
                    {
                        if (!now[i].ContainsKey(pair.Key))
                            Raise(wql, "__InstanceDeletionEvent", pair.Value, null, stopped);
                    }
                }
                before = now;
            }
        }

        /// <summary>The instances of each watched class by key; a class that cannot be read has none.</summary>
        Dictionary<string, Instance>[] Snapshot(WqlQuery wql)
        {
            List<string> classes = wql.IsaClasses();
            Dictionary<string, Instance>[] snapshot = new Dictionary<string, Instance>[classes.Count];
            for (int i = 0; i < classes.Count; i++)
            {
                snapshot[i] = new Dictionary<string, Instance>();
                try
                {
                    foreach (Instance instance in Repository.Read(scope.Namespace, classes[i]))
                        snapshot[i][instance.Key] = instance;
                }
                catch (ManagementException)
                {
                }
                catch (System.IO.IOException)
                {
                }
            }
            return snapshot;
        }

        void Raise(WqlQuery wql, string eventClass, Instance target, Instance previous, ManualResetEvent stopped)
        {
            if (!string.Equals(wql.ClassName, eventClass, StringComparison.OrdinalIgnoreCase) &&
                !string.Equals(wql.ClassName, "__InstanceOperationEvent", StringComparison.OrdinalIgnoreCase))
                return;
            List<string> names = new List<string> { "TargetInstance", "TIME_CREATED" };
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            values["TargetInstance"] = new ManagementBaseObject(target.ClassName, target.Names, target.Properties, false);
            values["TIME_CREATED"] = (ulong)DateTime.UtcNow.ToFileTimeUtc();
            if (previous != null)
            {
                names.Add("PreviousInstance");
                values["PreviousInstance"] = new ManagementBaseObject(previous.ClassName, previous.Names, previous.Properties, false);
            }
            ManagementBaseObject e = new ManagementBaseObject(eventClass, names, values, false);
            EventArrivedEventHandler handler = EventArrived;
            if (handler != null && !stopped.WaitOne(0) && (wql.Where == null || wql.Where.Matches(e)))
                handler(this, new EventArrivedEventArgs(e));
        }
    }
}
