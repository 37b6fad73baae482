/*
 * Checks how FormattedString turns byte counts and speeds into texts with units, under the
 * invariant culture.
 */
using System.Globalization;
using System.Threading;
using eSettings.Library;
using Xunit;

namespace eSettings.Tests
{
    public class FormattedStringTests
    {
        /// <summary>
        /// The invariant culture makes the decimal separator a dot, so "1.5 KB" matches on any
        /// machine; xUnit builds a new instance for each test, so this runs before every one.
        /// </summary>
        public FormattedStringTests() { Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture; }

        [Fact]
        public void SizeStopsAtTheUnitWhereTheValueDropsBelowOne()
        {
            Assert.Equal("1.5 KB", FormattedString.SizeString(1536, SizeEnum.BestFit));
            Assert.Equal("2 TB", FormattedString.SizeStringInt(2.0 * 1024 * 1024 * 1024 * 1024, SizeEnum.BestFit));
        }

        [Fact]
        public void SizeNeverGoesPastTheTargetUnit()
        {
            Assert.Equal("5120 KB", FormattedString.SizeString(5 * 1024 * 1024, SizeEnum.KB));
            Assert.Equal("512 Bytes", FormattedString.SizeString(512, SizeEnum.GB));
        }

        [Fact]
        public void SpeedStepsByThousands()
        {
            Assert.Equal("1.5 Mbps", FormattedString.SpeedString(1500));
            // The input is in Kbps: 1500 / 1000 gives 1.5 Mbps, while 1000000000 divides down to
            // 1000 Gbps and goes no further.
            Assert.Equal("1000 Gbps", FormattedString.SpeedString(1000000000));
        }
    }
}
