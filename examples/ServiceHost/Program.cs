// Example service host: does what the maker's service host does for the eSettings service plug-in.
// It creates the plug-in (which creates the Computer and serves it at ipc://eSettings/ComputerObj),
// reports the service "eSettingsService" as running while it runs, and hands session changes on.
// Session changes are read from standard input, one SessionChangeReason a line (e.g. SessionUnlock);
// "quit" or the end of input stops the service. When standard input is closed from the start (e.g.
// </dev/null, a background job) it serves until Ctrl+C or SIGTERM (kill), which Mono does not turn
// into ProcessExit, so it is caught through Mono.Posix.
using System;
using System.ServiceProcess;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace eSettings.Examples.ServiceHost
{
    static class Program
    {
        const string ServiceName = "eSettingsService";

        static readonly ManualResetEvent stopRequested = new ManualResetEvent(false);
        static int stopped;

        static void Main()
        {
            eSettings.ServicePlugin.eSettingsPlugin plugin = new eSettings.ServicePlugin.eSettingsPlugin();
            ServiceController.SetStatus(ServiceName, ServiceControllerStatus.Running);
            AppDomain.CurrentDomain.ProcessExit += delegate { MarkStopped(); };
            Console.CancelKeyPress += delegate (object sender, ConsoleCancelEventArgs e)
            {
                e.Cancel = true;
                stopRequested.Set();
            };
            Thread terminate = new Thread(delegate ()
            {
                UnixSignal.WaitAny(new UnixSignal[] { new UnixSignal(Signum.SIGTERM) });
                stopRequested.Set();
            });
            terminate.IsBackground = true;
            terminate.Start();
            Console.WriteLine("{0} running (plug-in {1}). Enter a session change (e.g. SessionUnlock) or \"quit\".", ServiceName, plugin.ID);

            Thread input = new Thread(delegate () { ReadSessionChanges(plugin); });
            input.IsBackground = true;
            input.Start();

            stopRequested.WaitOne();
            MarkStopped();
            Console.WriteLine("{0} stopped.", ServiceName);
            // The model's device-change thread waits in native GetMessage, which Mono's own shutdown
            // (Environment.Exit, or the end of Main) waits for; the process is ended as a service's is.
            Stdlib.exit(0);
        }

        /// <summary>
        /// Hands each session change named on standard input to the plug-in until "quit" or the end
        /// of input; input that is closed from the start stops nothing.
        /// </summary>
        static void ReadSessionChanges(eSettings.ServicePlugin.eSettingsPlugin plugin)
        {
            string line;
            bool anyLine = false;
            while ((line = Console.ReadLine()) != null)
            {
                anyLine = true;
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                if (string.Equals(line, "quit", StringComparison.OrdinalIgnoreCase))
                {
                    stopRequested.Set();
                    return;
                }
                SessionChangeReason reason;
                if (Enum.TryParse(line, true, out reason))
                {
                    plugin.HandleSessionChangeProc(new SessionChangeDescription(reason, 1));
                    Console.WriteLine("{0} handed on; ready: {1}", reason, plugin.Ready);
                }
                else
                {
                    Console.WriteLine("Unknown session change: {0}", line);
                }
            }
            if (anyLine)
            {
                stopRequested.Set();
            }
        }

        /// <summary>
        /// Records the service as stopped, once.
        /// </summary>
        static void MarkStopped()
        {
            if (Interlocked.Exchange(ref stopped, 1) == 0)
            {
                ServiceController.SetStatus(ServiceName, ServiceControllerStatus.Stopped);
            }
        }
    }
}
