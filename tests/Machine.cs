using System;
using System.IO;
using System.Threading;
using eSettings.Model.Computer;

namespace eSettings.Tests
{
    /// <summary>A copy of the sample machine that the stand-ins read, made for one test.</summary>
    public static class Machine
    {
        static readonly string Sample = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "machine"));

        public static string Create()
        {
            string dir = Path.Combine(Path.GetTempPath(), "esettings-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(Sample, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(dir, file.Substring(Sample.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Environment.SetEnvironmentVariable("ESETTINGS_MACHINE", dir);
            return dir;
        }

        /// <summary>Creates the Computer on the current machine folder and waits until it is ready.</summary>
        public static Computer ReadyComputer()
        {
            Computer computer = new Computer();
            computer.InitComputer();
            for (int i = 0; i < 600 && !computer.Ready; i++) Thread.Sleep(100);
            return computer;
        }
    }
}
