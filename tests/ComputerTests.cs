using System.IO;
using System.Linq;
using eSettings.Model.Computer;
using Xunit;

namespace eSettings.Tests
{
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
        public void BiosWritesReadBackInANewComputer()
        {
            string dir = Machine.Create();
            Computer computer = Machine.ReadyComputer();
            Assert.Equal(new[] { 1, 2, 10, 7 }, computer.BIOS.BootSequence);
            computer.BIOS.BootSequence = new[] { 2, 1, 10, 7 };
            computer.BIOS.AssetTag = "TAG-42";
            Assert.True(computer.BIOS.SetAdminPassword("secret"));
            Assert.Contains("BootOrder=2,1,10,7", File.ReadAllText(Path.Combine(dir, "bios.txt")));

            Computer again = Machine.ReadyComputer();
            Assert.Equal(new[] { 2, 1, 10, 7 }, again.BIOS.BootSequence);
            Assert.Equal("TAG-42", again.BIOS.AssetTag);
            Assert.True(again.BIOS.IsAdminPasswordExist);
            Assert.True(again.BIOS.CheckSupervisorPassword("secret"));
            Assert.False(again.BIOS.CheckSupervisorPassword("wrong"));
        }
    }
}
