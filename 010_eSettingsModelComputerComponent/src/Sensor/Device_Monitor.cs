/*
 * Defines three remotable sensor readings: a temperature in whole degrees, a voltage as a float,
 * and a tachometer value as an integer. Each one carries an Index and a Valid flag. They are plain
 * holders with public setters and no logic. A new instance starts with Index 0, a reading of 0 and
 * Valid false, and nothing here checks Valid before a reading is read.
 */
using System;
using eSettings.Model.ComputerInterface;
using eSettings.Model.ComputerInterface.Component;
using eSettings.Model.ComputerInterface.Component.Sensor;
using eSettings.Model.Library;
using System.Management;
using eSettings.Logger;

namespace eSettings.Model.Computer.Component.Sensor
{
    /// <summary>
    /// Degree is an int, so it holds whole degrees only.
    /// </summary>
    internal class Temperature : MarshalByRefObject, ITemperature
    {
        private int index;
        private int degree;
        private bool valid;

        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        public int Degree
        {
            get
            {
                return degree;
            }
            set
            {
                degree = value;
            }
        }

        public bool Valid
        {
            get
            {
                return valid;
            }
            set
            {
                valid = value;
            }
        }

        public Temperature() { }
    }

    internal class Voltage : MarshalByRefObject, IVoltage
    {
        private int index;
        /// <summary>
        /// Because this field is named value, the Value setter must write this.value. A bare value
        /// there would refer to the setter's argument and leave the field unchanged.
        /// </summary>
        private float value;
        private bool valid;

        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        public bool Valid
        {
            get
            {
                return valid;
            }
            set
            {
                valid = value;
            }
        }

        public float Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        public Voltage()
        {
        }
    }

    internal class Tachometer : MarshalByRefObject, ITachometer
    {
        private int index;
        /// <summary>
        /// Shares its name with the setter's argument, so the Value setter writes this.value.
        /// </summary>
        private int value;
        private bool valid;

        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        public int Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        public bool Valid
        {
            get
            {
                return valid;
            }
            set
            {
                valid = value;
            }
        }

        public Tachometer() { }
    }
}
