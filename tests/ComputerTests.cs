using System.IO;
using eSettings.Model.Computer;
using Xunit;

namespace eSettings.Tests
{
    [Collection("machine")]
    public class ComputerTests
    {
        [Fact]
        public void ReadsTheMachineAndWritesTheBiosBack()
        {
            string dir = Machine.Create();
            Computer computer = Machine.ReadyComputer();
            Assert.True(computer.Ready);
            Assert.Equal("R01-A3", computer.BIOS.Version);
            Assert.Equal(new[] { 1, 2, 10, 7 }, computer.BIOS.BootSequence);
            computer.BIOS.BootSequence = new[] { 2, 1, 10, 7 };
            Assert.Contains("BootOrder=2,1,10,7", File.ReadAllText(Path.Combine(dir, "bios.txt")));
        }
    }
}
