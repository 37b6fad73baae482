/*
 * Builds a Computer on a fresh copy of the sample machine folder and checks what it reads, in two
 * tests after first editing a sample file so the reading takes another path. Each test calls
 * Machine.Create before Machine.ReadyComputer, because Create points the ESETTINGS_MACHINE
 * variable at the new copy that the Computer then reads.
 */
using System.IO;
using System.Linq;
using eSettings.Model.Computer;
using Xunit;

namespace eSettings.Tests
{
    /// <summary>
    /// Shares the "machine" collection with the other machine-folder test classes, so xUnit does
    /// not run them in parallel; they all set the same process-wide ESETTINGS_MACHINE variable.
    /// </summary>
    [Collection("machine")]
    public class ComputerTests
    {
        [Fact]
        public void ReadsTheComponentsOfTheMachine()
        {
            Machine.Create();
            Computer computer = Machine.ReadyComputer();
            Assert.True(computer.Ready);
            Assert.Equal("R01-A3", computer.BIOS.Version);
            Assert.Equal("EX-ASSET-0001", computer.BIOS.AssetTag);
            Assert.Equal("Intel(R) Core(TM) i5-4460 CPU @ 3.20GHz", computer.Processor.BrandName.Trim());
            Assert.Equal(256, computer.Processor.L2.Size);
            Assert.Equal(2u, computer.Memory.SlotCount);
            var disk = computer.Drive.Disks.Single(d => d.Model == "ST1000DM003-1ER162");
            Assert.Equal(new[] { "C:", "D:" }, disk.Volumes.Select(v => v.DriveLetter.Substring(0, 2)).ToArray());
            Assert.Contains(computer.Drive.Disks, d => d.Model == "HL-DT-ST DVDRAM GH24NSD1");
            Assert.Equal("Intel(R) HD Graphics 4600", computer.Videos.VideoDevices[0].DeviceName);
            Assert.Equal("Realtek High Definition Audio", computer.Audios.AudioDevices[0].DeviceName);
            Assert.Contains(computer.Sensor.Temperatures, t => t.Valid && t.Degree == 45);
            Assert.Contains(computer.Sensor.Tachometers, t => t.Valid && t.Value == 1250);
        }

        [Fact]
        public void WithoutAnSMBIOSSystemMemoryArrayMemoryIsReadFromWMIInKilobytes()
        {
            string smbios = Path.Combine(Machine.Create(), "wmi", "root", "WMI", "MSSmBios_RawSMBiosTables.txt");
            File.WriteAllText(smbios, File.ReadAllText(smbios).Replace("10 17 00 10 03 03", "10 17 00 10 03 04"));   // the array's use: video
            Computer computer = Machine.ReadyComputer();
            // With this edit the expected values are in kilobytes: 8388608 KB is 8 GB installed,
            // and 16777216 KB is a 16 GB maximum.
            Assert.Equal(8388608ul, computer.Memory.TotalMemorySize);
            Assert.Equal(8388608ul, computer.Memory.Slots[0].Size);
            Assert.Equal(16777216ul, computer.Memory.MaxMemorySize);
        }

        [Fact]
        public void VideoMemoryOfTwoGigabytesIsRead()
        {
            string video = Path.Combine(Machine.Create(), "wmi", "root", "cimv2", "Win32_VideoController.txt");
            // 2147483648 does not fit in a signed 32-bit int, so the assert checks that the long
            // MemorySize keeps the full unsigned value.
            File.WriteAllText(video, File.ReadAllText(video).Replace("AdapterRAM:uint32=1073741824", "AdapterRAM:uint32=2147483648"));
            Assert.Equal(2147483648L, Machine.ReadyComputer().Videos.VideoDevices[0].MemorySize);
        }
    }
}
