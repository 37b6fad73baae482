/*
 * Copies a motherboard's model and serial number once, at construction, into read-only properties;
 * with a null motherboard both properties stay null.
 */
using eSettings.Model.ComputerInterface.Component;

namespace eSettings.Presenter
{
    public class MotherboardInfo
    {
        private string model;   
        public string Model { get { return model; } }

        private string serial;
        public string SerialNumber { get { return serial; } }

        public MotherboardInfo(IMotherBoard motherboard)
        {
            if (motherboard != null)
            {
                model = motherboard.Model;
                serial = motherboard.SerialNumber;
            }
        }
    }
}
