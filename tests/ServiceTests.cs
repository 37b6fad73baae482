/*
 * Runs the service host executable under mono as a child process, talks to it through standard
 * input and output, and reaches its Computer over an IPC channel. Start returns only after the
 * host's first output line, Computer registers one client channel per test process, and Stop asks
 * the host to quit and kills it after ten seconds. The single test checks the recorded service
 * state before and after, readiness over IPC, and the host's answer to a session event typed into
 * it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using eSettings.Model.ComputerInterface;
using Xunit;

namespace eSettings.Tests
{
    /// <summary>examples/ServiceHost run as its own process on a machine folder, as a user starts it.</summary>
    public static class ServiceHost
    {
        public static Process Start(string machine)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceHost.exe") + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables["ESETTINGS_MACHINE"] = machine;
            Process host = Process.Start(info);
            // ReadLine blocks until the host prints its first line, so the caller gets the process
            // only once it has reported running.
            Assert.StartsWith("eSettingsService running", host.StandardOutput.ReadLine());
            return host;
        }

        public static void Stop(Process host)
        {
            host.StandardInput.WriteLine("quit");
            host.StandardInput.Close();
            // Closing standard input also ends the host's input stream; if it has not exited
            // within 10000 ms it is killed.
            if (!host.WaitForExit(10000)) host.Kill();
        }

        static bool connected;

        /// <summary>The service's Computer, reached the way the UI plug-in reaches it.</summary>
        public static IComputer Computer()
        {
            // Registering a second IpcClientChannel with the same default name in one process
            // throws, so the static flag keeps it to a single registration across tests.
            if (!connected) ChannelServices.RegisterChannel(new IpcClientChannel(), false);
            connected = true;
            // GetObject returns a proxy without contacting the host; the first member call is what
            // goes to the "eSettings" IPC port.
            return (IComputer)Activator.GetObject(typeof(IComputer), "ipc://eSettings/ComputerObj");
        }

        public static string ServiceState(string machine)
        {
            return File.ReadAllText(Path.Combine(machine, "services.txt"));
        }
    }

    [Collection("machine")]
    public class ServiceTests
    {
        [Fact]
        public void ServiceHostServesTheComputerAndHandsOnSessionChanges()
        {
            string dir = Machine.Create();
            Process host = ServiceHost.Start(dir);
            try
            {
                Assert.Contains("eSettingsService=Running", ServiceHost.ServiceState(dir));
                IComputer computer = ServiceHost.Computer();
                // The host's Computer starts not ready, and becomes ready only after InitComputer
                // is called through the proxy.
                Assert.False(computer.Ready);
                computer.InitComputer();
                for (int i = 0; i < 300 && !computer.Ready; i++) Thread.Sleep(100);
                Assert.True(computer.Ready);
                Assert.Equal("R01-A3", computer.BIOS.Version);
                host.StandardInput.WriteLine("SessionUnlock");
                Assert.Equal("SessionUnlock handed on; ready: True", host.StandardOutput.ReadLine());
            }
            finally
            {
                ServiceHost.Stop(host);
            }
            Assert.Contains("eSettingsService=Stopped", ServiceHost.ServiceState(dir));
        }
    }
}
