/*
 * Turns a stream of tachometer readings into a fan-speed string and keeps the display steady
 * against short glitches. Each call to FanDisplayControlProc appends the reading's validity to a
 * three-entry sliding window. The state switches between VALID, which shows "N RPM", and INVALID,
 * which shows N/A, only when the whole window agrees. Each state change clears the windows and
 * reseeds them with the current reading.
 */
using System;
using eSettings.Model.ComputerInterface.Component.Sensor;

namespace eSettings.Presenter
{
    class FanDisplayControl
    {
        /// <summary>
        /// Window length, and so the number of consecutive readings needed to change state.
        /// </summary>
        private static int threshold = 3;

        enum FanState
        {
            INIT,
            INVALID,
            VALID
        }

        /// <summary>
        /// Starts at INIT, the enum's default value, until the first reading arrives.
        /// </summary>
        FanState fanState;

        private int lowerLimit;

        public FanDisplayControl(int lowerLimit)
        {
            this.lowerLimit = lowerLimit;
        }

        private string speedString = string.Empty;
        private int[] speedBuffer = new int[threshold];
        private int speedBufferIndex = 0;
        /// <summary>
        /// Fills the window until it holds threshold entries, then shifts left and puts the newest
        /// entry last: [1,2,3] plus 4 gives [2,3,4].
        /// </summary>
        private void attachSpeedBuffer(int speed)
        {
            if (speedBufferIndex < threshold)
            {
                speedBuffer[speedBufferIndex] = speed;
                speedBufferIndex++;
            }
            else
            {
                for (int i = 1; i < threshold; ++i)
                {
                    speedBuffer[i - 1] = speedBuffer[i];
                }
                speedBuffer[speedBufferIndex - 1] = speed;
            }
        }
        private void flushSpeedBuffer()
        {
            for (int i = 0; i < threshold; ++i)
            {
                speedBuffer[i] = 0;
            }
            speedBufferIndex = 0;
        }

        private bool[] validBuffer = new bool[threshold];
        private int validBufferIndex = 0;
        private void attachValidBuffer(bool valid)
        {
            if (validBufferIndex < threshold)
            {
                validBuffer[validBufferIndex] = valid;
                validBufferIndex++;
            }
            else
            {
                for (int i = 1; i < threshold; ++i)
                {
                    validBuffer[i - 1] = validBuffer[i];
                }
                validBuffer[validBufferIndex - 1] = valid;
            }
        }

        private void flushValidBuffer()
        {
            for (int i = 0; i < threshold; ++i)
            {
                validBuffer[i] = false;
            }
            validBufferIndex = 0;
        }
        /// <summary>
        /// Writes the text to show into fanSpeed and returns false on every path; a null tachometer
        /// returns at once and leaves fanSpeed unchanged.
        /// </summary>
        public bool FanDisplayControlProc(ITachometer tacho, ref string fanSpeed)
        {
            if (tacho == null) return false;
            // In INIT a valid first reading goes straight to VALID; an invalid one falls through
            // to the reset at the end and enters INVALID.
            if (fanState == FanState.INIT)
            {
                if (tacho.Valid)
                {
                    flushSpeedBuffer();
                    flushValidBuffer();
                    attachSpeedBuffer(tacho.Value);
                    attachValidBuffer(tacho.Valid);
                    fanState = FanState.VALID;
                    if (tacho.Valid)
                    {
                        speedString = String.Format("{0} RPM", tacho.Value.ToString());
                    }
                    fanSpeed = speedString;
                    return false;
                }
            }
            else
            {
                attachValidBuffer(tacho.Valid);
                attachSpeedBuffer(tacho.Value);
                switch (fanState)
                {
                    case FanState.VALID:
                        // Leaving VALID takes a full window with no valid entry. After entering
                        // VALID with a valid reading, two invalid readings still keep the last
                        // speed, and a third invalid reading breaks to INVALID.
                        if (validBufferIndex == threshold)
                        {
                            int validCount = 0;
                            for (int i = 0; i < validBufferIndex; ++i)
                            {
                                if (validBuffer[i]) validCount++;
                            }
                            if (validCount == 0) break;
                        }
                        // An invalid reading inside VALID keeps the previous RPM text instead of
                        // showing N/A.
                        if (tacho.Valid)
                        {
                            speedString = String.Format("{0} RPM", tacho.Value.ToString());
                        }
                        fanSpeed = speedString;
                        return false;
                    case FanState.INVALID:
                        // Returning to VALID needs three valid readings in a row; until then N/A
                        // is shown.
                        if (validBufferIndex == threshold)
                        {
                            bool valid = true;
                            for (int i = 0; i < validBufferIndex; ++i)
                            {
                                if (!validBuffer[i]) valid = false;
                            }
                            if (valid)
                            {
                                flushSpeedBuffer();
                                flushValidBuffer();
                                attachSpeedBuffer(tacho.Value);
                                attachValidBuffer(tacho.Valid);
                                fanState = FanState.VALID;
                                if (tacho.Valid)
                                {
                                    speedString = String.Format("{0} RPM", tacho.Value.ToString());
                                }
                                fanSpeed = speedString;
                                return false;
                            }
                        }
                        speedString = Resources.MonitoringStrings.NA;
                        fanSpeed = speedString;
                        return false;
                }
            }

            // Reached from INIT with an invalid reading, or from VALID after three invalid ones:
            // reseeds the windows and shows N/A.
            flushSpeedBuffer();
            flushValidBuffer();
            attachSpeedBuffer(tacho.Value);
            attachValidBuffer(tacho.Valid);
            fanState = FanState.INVALID;
            speedString = Resources.MonitoringStrings.NA;
            fanSpeed = speedString;
            return false;
        }
    }
}
