/*
 * Formats sizes, link speeds and frequencies as readable strings whose unit suffix is the enum
 * member's name. Sizes are scaled by 1024 and speeds by 1000. Scaling stops at the first unit
 * where a further division would fall below 1, or at an upper limit.
 */
using System;
using Framework.Utility;
using Microsoft.Win32;

namespace eSettings.Library
{
    public enum SizeEnum
    {
        Bytes,
        KB,
        MB,
        GB,
        TB,
        BestFit
    }

    internal enum SpeedEnum
    {
        Kbps,
        Mbps,
        Gbps
    }

    internal enum FreqEnum
    {
        Hz,
        KHz,
        MHz,
        GHz
    }

    public class FormattedString
    {

        /// <summary>
        /// Divides by 1024 while the unit is below the target; because BestFit is the last member,
        /// passing it allows scaling up to TB. For example, 1536 with target MB gives "1.5 KB",
        /// since 1.5/1024 is below 1. With target KB, 5,000,000 stops at "4882.81 KB", and target
        /// Bytes leaves the value unscaled.
        /// </summary>
        public static String SizeStringFormat(double size,SizeEnum  target,string stringFormat)
        {
            SizeEnum unit = SizeEnum.Bytes;
            while(unit<target && unit<SizeEnum.BestFit)
            {
               double v=size/1024;
               if (v < 1)
               {
                   break;
               }
               unit++;
               size=v; 
            }
            return string.Format(stringFormat, size, unit);
        }

        public static String SizeString(double size, SizeEnum target)
        {
            return SizeStringFormat(size, target, "{0:0.##} {1}");
        }

        public static String SizeStringInt(double size, SizeEnum target)
        {
            // The "0." format prints a whole number, so 1.6 KB appears as "2 KB".
            return SizeStringFormat(size, target, "{0:0.} {1}");
        }
        
        /// <summary>
        /// Input is in Kbps and is never scaled past Gbps; for example, 2500 gives "2.5 Mbps".
        /// </summary>
        public static String SpeedString(double speed)
        {
            SpeedEnum unit = SpeedEnum.Kbps;
            while(unit<SpeedEnum.Gbps)
            {
               double v=speed/1000;
               if (v < 1)
               {
                   break;
               }
               unit++;
               speed=v;                
            }
            return string.Format("{0:0.##} {1}", speed, unit);
        }

        /// <summary>
        /// The value is printed unscaled with a fixed MHz suffix, so callers must already pass
        /// megahertz.
        /// </summary>
        public static String FreqString(long freq)
        {
            FreqEnum unit = FreqEnum.MHz;
            return string.Format("{0} {1}", freq, unit);
        }

    }      
}
