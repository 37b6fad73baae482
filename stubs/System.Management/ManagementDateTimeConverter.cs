// Stand-in for System.Management.ManagementDateTimeConverter (System.Management throws NotImplementedException
// under Mono): converts between DateTime and the DMTF datetime text of WMI, "yyyymmddHHMMSS.mmmmmmsUUU", where
// mmmmmm are microseconds, s is + or - and UUU the offset from UTC in minutes. A field of '*' is not given.
using System.Globalization;

namespace System.Management
{
    public sealed class ManagementDateTimeConverter
    {
        ManagementDateTimeConverter()
        {
        }

        /// <summary>The local time of a DMTF datetime.</summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            if (dmtfDate == null)
                throw new ArgumentOutOfRangeException("dmtfDate");
            if (dmtfDate.Length != 25 || dmtfDate[14] != '.' || (dmtfDate[21] != '+' && dmtfDate[21] != '-'))
                throw new ArgumentOutOfRangeException("dmtfDate");
            try
            {
                int year = Field(dmtfDate, 0, 4, DateTime.MinValue.Year);
                int month = Field(dmtfDate, 4, 2, 1);
                int day = Field(dmtfDate, 6, 2, 1);
                int hour = Field(dmtfDate, 8, 2, 0);
                int minute = Field(dmtfDate, 10, 2, 0);
                int second = Field(dmtfDate, 12, 2, 0);
                int microseconds = Field(dmtfDate, 15, 6, 0);
                int offset = Field(dmtfDate, 22, 3, 0) * (dmtfDate[21] == '-' ? -1 : 1);

                DateTime given = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Unspecified).AddTicks(microseconds * 10L);
                if (dmtfDate.Substring(22, 3) == "***")
                    return DateTime.SpecifyKind(given, DateTimeKind.Local);
                return DateTime.SpecifyKind(given.AddMinutes(-offset), DateTimeKind.Utc).ToLocalTime();
            }
            catch (FormatException)
            {
                throw new ArgumentOutOfRangeException("dmtfDate");
            }
            catch (ArgumentException)
            {
                throw new ArgumentOutOfRangeException("dmtfDate");
            }
        }

        /// <summary>The DMTF datetime of a time, with the offset of the local time zone at that time.</summary>
        public static string ToDmtfDateTime(DateTime date)
        {
            if (date.Kind == DateTimeKind.Utc)
                date = date.ToLocalTime();
            long offset = (long)TimeZoneInfo.Local.GetUtcOffset(date).TotalMinutes;
            string utc;
            if (Math.Abs(offset) > 999)
            {
                date = date.ToUniversalTime();
                utc = "+000";
            }
            else
            {
                utc = (offset >= 0 ? "+" : "-") + Math.Abs(offset).ToString(CultureInfo.InvariantCulture).PadLeft(3, '0');
            }
            long microseconds = (date.Ticks % TimeSpan.TicksPerSecond) / 10;
            return date.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "." +
                   microseconds.ToString(CultureInfo.InvariantCulture).PadLeft(6, '0') + utc;
        }

        static int Field(string text, int start, int length, int unspecified)
        {
            string field = text.Substring(start, length);
            if (field.Trim('*').Length == 0)
                return unspecified;
            return int.Parse(field, NumberStyles.None, CultureInfo.InvariantCulture);
        }
    }
}
