/*
 * Captures a video adapter's details once, at construction, as display strings. A missing color
 * depth or resolution is filled from the matching Windows Forms screen and then formatted.
 * Graphics memory comes from DirectX10Wrapper in MB when a WDDM driver is present, with the
 * dedicated video figure rounded by FixupDedicatedVideoMemory. The total falls back to the
 * adapter's own memory size when the sum is zero. A null video leaves every property null.
 */
using System;
using eSettings.Model.ComputerInterface.Component;
using System.Windows.Forms;
using eSettings.Library;

namespace eSettings.Presenter
{
    public class VideoInfo
    {
        private string deviceName;
        public string DeviceName { get { return deviceName; } }
        
        private string deviceState;
        public string DeviceState { get { return deviceState; } }
        
        private string colorDepth;
        public string ColorDepth { get { return colorDepth; } }

        private string resolution;
        public string Resolution { get { return resolution; } }

        private string totalAvailGraphicMemory;
        public string TotalAvailGraphicMemory { get { return totalAvailGraphicMemory; } }
        
        private string dedicatedVideoMemory;
        public string DedicatedVideoMemory { get { return dedicatedVideoMemory; } }

        private string systemVideoMemory;
        public string SystemVideoMemory { get { return systemVideoMemory; } }
        
        private string sharedSystemMemory;
        public string SharedSystemMemory { get { return sharedSystemMemory; } }

        public VideoInfo(IVideo video)
        {
            if (video == null) return;

            deviceName = video.DeviceName;
            deviceState = video.DeviceStatus;

            // Sometimes bpp and resolution can't be obtained by WMI.
            if( (video.ColorDepth == 0) || (video.Resolution.HorizontalResolution == 0) || (video.Resolution.VerticalResolution == 0) )
            {
                // An empty ID is skipped. A screen matches when its device name starts with the
                // ID, and the first match wins.
                if (video.DeviceID != String.Empty)
                {
                    String strDeviceID = video.DeviceID;
                    Screen[] arrScreens = Screen.AllScreens;
                    foreach (Screen screen in arrScreens)
                    {
                        // The length check keeps Substring in range; any other exception for a
                        // screen is swallowed and the next screen is tried.
                        if (screen.DeviceName.Length >= strDeviceID.Length)
                        {
                            try
                            {
                                if (String.Compare(screen.DeviceName.Substring(0, strDeviceID.Length), strDeviceID, StringComparison.InvariantCulture) == 0)
                                {
                                    // Fills only the zero values and writes them into the video
                                    // object itself, so the formatting below reads them from
                                    // there.
                                    if (video.Resolution.HorizontalResolution == 0)
                                        video.Resolution.HorizontalResolution = screen.Bounds.Width;
                                    if (video.Resolution.VerticalResolution == 0)
                                        video.Resolution.VerticalResolution = screen.Bounds.Height;
                                    if (video.ColorDepth == 0)
                                        video.ColorDepth = screen.BitsPerPixel;

                                    break;
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                }
            }

            colorDepth = (video.ColorDepth == 0) ? "0 bit" : String.Format("{0} bit", video.ColorDepth.ToString());
            
            // If either dimension is still zero, both are shown as zero, so 1920 by 0 gives "0 x
            // 0".
            if (video.Resolution.HorizontalResolution == 0 || video.Resolution.VerticalResolution == 0)
            {
                resolution = "0 x 0";
            }
            else
            {
                resolution = String.Format("{0} x {1}",
                                                        video.Resolution.HorizontalResolution.ToString(),
                                                        video.Resolution.VerticalResolution.ToString());
            }

            // The following code is to detect the graphics memory.
            bool isWDDMDriver = DirectX10Wrapper.HasWDDMDriver();
            // Without a WDDM driver all three stay zero, each detail string reads "0 MB", and the
            // total uses the fallback.
            long dvMemorySize = 0;
            long dsMemorySize = 0;
            long ssMemorySize = 0;

            if (isWDDMDriver)
            {
                // The wrapper values are bytes. Dedicated video memory is rounded up by
                // FixupDedicatedVideoMemory, while the two system figures are truncated to whole
                // MB; for example, 1,610,612,736 bytes gives 1536.
                dvMemorySize = FixupDedicatedVideoMemory((long)DirectX10Wrapper.GetDedicatedVideoMemory());
                dsMemorySize = (long)DirectX10Wrapper.GetDedicatedSystemMemory() / (1024 * 1024);
                ssMemorySize = (long)DirectX10Wrapper.GetSharedSystemMemory() / (1024 * 1024);
            }

            long totalSize = dsMemorySize + dvMemorySize + ssMemorySize;

            if (totalSize != 0)
            {
                // The format shows the long as a whole number, for example "1792 MB".
                totalAvailGraphicMemory = String.Format("{0:0.} {1}", totalSize, SizeEnum.MB);
            }
            else
            {
                totalAvailGraphicMemory = FormattedString.SizeString(video.MemorySize, SizeEnum.MB);
            }

            // The rest memory size info is shown with integer MB.
            dedicatedVideoMemory = String.Format("{0:0.} {1}", dvMemorySize, SizeEnum.MB);
            sharedSystemMemory = String.Format("{0:0.} {1}", ssMemorySize, SizeEnum.MB);
            systemVideoMemory = String.Format("{0:0.} {1}", dsMemorySize, SizeEnum.MB);
        }

        /// <summary>
        /// Rounds a byte count up to the next multiple of the given number of MiB; zero and exact
        /// multiples are kept. For example, 200 MiB with multiple 64 gives quotient 3 and a
        /// remainder of 8 MiB, so the result is 256 MiB.
        /// </summary>
        private long RoundToMultipleOf(long size, long multiple)
        {
            if (size == 0) return size;

            long multipleSize = multiple * 1024 * 1024;

            long quotient = size / multipleSize;
            long remainder = size % multipleSize;

            if (remainder <= 0)
            {
                return (quotient) * multipleSize;
            }
            else
            {
                return (quotient + 1) * multipleSize;
            }
        }

        /// <summary>
        /// Converts bytes to MB rounded to the nearest value, then rounds up. Below 128 MB it
        /// rounds to the next power of two, so 60 gives 64. Otherwise it rounds to a multiple of
        /// the next power of two at or above one eighth: 1022 gives 1022/8 = 127, multiple 128,
        /// result 1024. Sizes under half a MB round to zero and return zero.
        /// </summary>
        private long FixupDedicatedVideoMemory(long size)
        {
            if (size == 0) return 0;
            long modApprox = RoundScientific(size, 1024 * 1024);
            if (modApprox == 0) return 0;
            long newFixup = 0;
            if (modApprox < 128)
            {
                newFixup = NextPowerOfTwo(modApprox);
            }
            else
            {
                long multiple = NextPowerOfTwo(modApprox / 8);
                newFixup = RoundUp(modApprox, multiple);
            }

            return newFixup;
        }
        private long RoundUp(long numMegs, long multiple)
        {
            return (numMegs + (multiple - 1)) / multiple * multiple;
        }

        /// <summary>
        /// Doubles from 1 until it reaches numMegs, capped at 63 doublings; 100 gives 128, and 1 or
        /// less gives 1.
        /// </summary>
        private long NextPowerOfTwo(long numMegs)
        {
            long power = 1;

            for (int i = 0, numPowers = 8 * sizeof(long) - 1; i < numPowers; ++i)
            {
                if (power >= numMegs)
                {
                    break;
                }
                power *= 2;
            }

            return power;
        }

        /// <summary>
        /// Divides with half-up rounding for non-negative sizes: 1.5 MiB in bytes divided by 1 MiB
        /// gives 2.
        /// </summary>
        private long RoundScientific(long size, int multiple)
        {
            return (size + (multiple / 2)) / multiple;
        }
    }
}
