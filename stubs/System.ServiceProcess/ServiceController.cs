// Stand-in for System.ServiceProcess (the Windows service control manager), which throws under Mono.
// A service's state is a line "Name=Running" or "Name=Stopped" in services.txt of the machine folder
// named by the environment variable ESETTINGS_MACHINE; a name without a line is no installed service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped = 1, StartPending = 2, StopPending = 3, Running = 4, ContinuePending = 5, PausePending = 6, Paused = 7 }

    public enum SessionChangeReason { ConsoleConnect = 1, ConsoleDisconnect, RemoteConnect, RemoteDisconnect, SessionLogon, SessionLogoff, SessionLock, SessionUnlock, SessionRemoteControl }

    public struct SessionChangeDescription
    {
        public SessionChangeDescription(SessionChangeReason reason, int sessionId) { Reason = reason; SessionId = sessionId; }
        public SessionChangeReason Reason { get; }
        public int SessionId { get; }
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message) { }
    }

    public class ServiceController : IDisposable
    {
        static readonly object FileLock = new object();

        public ServiceController(string name)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("Invalid service name");
            ServiceName = name;
        }

        public string ServiceName { get; }

        /// <summary>The file that holds every service's state.</summary>
        public static string StateFile
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("ESETTINGS_MACHINE") ?? ".", "services.txt"); }
        }

        public ServiceControllerStatus Status
        {
            get
            {
                string state;
                if (!Read().TryGetValue(ServiceName, out state))
                    throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'.");
                return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), state, true);
            }
        }

        /// <summary>
        /// This does nothing in this stub, because Status rereads the state file on every get. The
        /// real ServiceController caches Status and updates it only when Refresh is called.
        /// </summary>
        public void Refresh() { }

        public void Start()
        {
            // The stub writes Running at once. The real Start only asks the service control
            // manager to start the service and may return while the status is still StartPending.
            if (Status != ServiceControllerStatus.Running) SetStatus(ServiceName, ServiceControllerStatus.Running);
        }

        public void Stop() { SetStatus(ServiceName, ServiceControllerStatus.Stopped); }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now > end) throw new TimeoutException("Time out has expired and the operation has not been completed.");
                Thread.Sleep(100);
            }
        }

        /// <summary>Writes a service's state, as the service control manager records it.</summary>
        public static void SetStatus(string name, ServiceControllerStatus status)
        {
            lock (FileLock)
            {
                Dictionary<string, string> states = Read();
                states[name] = status.ToString();
                List<string> lines = new List<string>();
                foreach (KeyValuePair<string, string> s in states) lines.Add(s.Key + "=" + s.Value);
                File.WriteAllLines(StateFile, lines.ToArray());
            }
        }

        static Dictionary<string, string> Read()
        {
            Dictionary<string, string> states = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (File.Exists(StateFile))
                foreach (string line in File.ReadAllLines(StateFile))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) states[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            return states;
        }

        public void Dispose() { }
    }
}
