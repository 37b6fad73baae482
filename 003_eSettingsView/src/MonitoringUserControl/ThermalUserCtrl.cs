/*
 * Shows CPU and system thermal readings: fan speed and temperature value labels that carry a
 * coloured status image, plus one numeric threshold for each area. Callers push readings through
 * the properties and SetTemperature, and each of these paths ends in one of the two ChangeState
 * overloads, which pick an image from the State and write text through
 * Library.Helper.UpdateString. The two sensor-count properties enable or disable the CPU group and
 * the system group, turning on the CPU side first and the system side only at higher counts. The
 * constructor applies theme colours right after the designer layout is built.
 */
using System;
using System.Windows.Forms;
using eSettings.View.Resources;

using AppStyle = Framework.Library.Enum.UIStyle;

namespace eSettings.View.MonitoringUserControl
{
	public partial class ThermalUserCtrl : Framework.UIComponent.UserControl
	{
		# region -- Delcaration and Initialisation --

		/// <summary>
		/// Last value given to CPUFanSpeedState; the getter returns this field rather than reading
		/// anything back from the label.
		/// </summary>
		private State cpuFanSpeedState;
		private State systemFanSpeedState;
		/// <summary>
		/// Holds the raw count last assigned, even a count that the setter's switch has no case
		/// for.
		/// </summary>
		private int availTemperatureSensorCount;
		private int availFanSpeedSensorCount;

		public Control Instance { get { return this; } }

		/// <summary>
		/// The getter casts the decimal to int, which truncates toward zero, so 75.9 reads back as
		/// 75. The setter assigns straight to the NumericUpDown, which throws
		/// ArgumentOutOfRangeException when the value lies outside the Minimum and Maximum loaded
		/// from resources.
		/// </summary>
		public int CPUTemperatureThreshold
		{
			get { return (int)(cpuNumericUpDown.Value); }
			set { cpuNumericUpDown.Value = value; }
		}

		public int SystemTemperatureThreshold
		{
			get { return (int)(systemNumericUpDown.Value); }
			set { systemNumericUpDown.Value = value; }
		}

		public string CPUFanSpeed
		{
			get { return cpuFanSpeedValueLabel.Text; }
			// This writes to the same label that the CPUFanSpeedState setter writes its Normal,
			// Error or NA text to, so setting the state after the speed replaces the speed text.
			set { eSettings.Library.Helper.UpdateString(cpuFanSpeedValueLabel, value); }
		}

		/// <summary>
		/// This will update the CPU Fan status based on the fan status.
		/// </summary>
		public State CPUFanSpeedState
		{
			get { return cpuFanSpeedState; }
			set 
			{ 
				cpuFanSpeedState = value;
				ChangeState(ref cpuFanSpeedValueLabel, value);
			}
		}

		public string SystemFanSpeed
		{
			get { return systemFanSpeedValueLabel.Text; }
			set { eSettings.Library.Helper.UpdateString(systemFanSpeedValueLabel, value); }
		}

		/// <summary>
		/// This will update the Fan status based on the fan status.
		/// </summary>
		public State SystemFanSpeedState
		{
			get { return systemFanSpeedState; }
			set 
			{
				systemFanSpeedState = value;
				ChangeState(ref systemFanSpeedValueLabel, value);
			}
		}

		/// <summary>
		/// This will select to display the number of fan speed sensor available.
		/// </summary>
		public int AvailableFanSpeedCount
		{
			get { return availFanSpeedSensorCount; }
			set 
			{
				availFanSpeedSensorCount = value;

				// Only 0, 1 and 2 are handled. Any other value, for example 3, is still stored
				// above but leaves the labels' enabled state as it was.
				switch (value)
				{
					case 0:
						Library.Helper.UpdateEnabled(cpuFanSpeedLabel, false);
						Library.Helper.UpdateEnabled(cpuFanSpeedValueLabel, false);
						Library.Helper.UpdateEnabled(systemFanSpeedLabel, false);
						Library.Helper.UpdateEnabled(systemFanSpeedValueLabel, false);
						break;

					case 1:
						Library.Helper.UpdateEnabled(cpuFanSpeedLabel, true);
						Library.Helper.UpdateEnabled(cpuFanSpeedValueLabel, true);
						Library.Helper.UpdateEnabled(systemFanSpeedLabel, false);
						Library.Helper.UpdateEnabled(systemFanSpeedValueLabel, false);
						break;

					case 2:
						Library.Helper.UpdateEnabled(cpuFanSpeedLabel, true);
						Library.Helper.UpdateEnabled(cpuFanSpeedValueLabel, true);
						Library.Helper.UpdateEnabled(systemFanSpeedLabel, true);
						Library.Helper.UpdateEnabled(systemFanSpeedValueLabel, true);
						break;

				}
			}			
		}

		/// <summary>
		/// This will select to display the number of temperature sensor available.
		/// </summary>
		public int AvailableTemperatureSensorCount
		{
			get { return availTemperatureSensorCount; }
			set 
			{
				availTemperatureSensorCount = value;

				// Cases 2, 3 and 4 enable the same controls: the CPU group turns on at 1 and the
				// system group from 2 upward. A value such as 5 or -1 matches no case and leaves
				// every control as it was.
				switch (value)
				{
					case 0:
						Library.Helper.UpdateEnabled(cpuTemperatureLabel, false);
						Library.Helper.UpdateEnabled(cpuTemperatureValueLabel, false);
						Library.Helper.UpdateEnabled(cpuLimitLabel, false);
						Library.Helper.UpdateEnabled(cpuNumericUpDown, false);

						Library.Helper.UpdateEnabled(systemTemperatureLabel, false);
						Library.Helper.UpdateEnabled(systemTemperatureValueLabel, false);
						Library.Helper.UpdateEnabled(systemLimitLabel, false);
						Library.Helper.UpdateEnabled(systemNumericUpDown, false);
						break;

					case 1:
						Library.Helper.UpdateEnabled(cpuTemperatureLabel, true);
						Library.Helper.UpdateEnabled(cpuTemperatureValueLabel, true);
						Library.Helper.UpdateEnabled(cpuLimitLabel, true);
						Library.Helper.UpdateEnabled(cpuNumericUpDown, true);

						Library.Helper.UpdateEnabled(systemTemperatureLabel, false);
						Library.Helper.UpdateEnabled(systemTemperatureValueLabel, false);
						Library.Helper.UpdateEnabled(systemLimitLabel, false);
						Library.Helper.UpdateEnabled(systemNumericUpDown, false);
						break;

					case 2:
						Library.Helper.UpdateEnabled(cpuTemperatureLabel, true);
						Library.Helper.UpdateEnabled(cpuTemperatureValueLabel, true);
						Library.Helper.UpdateEnabled(cpuLimitLabel, true);
						Library.Helper.UpdateEnabled(cpuNumericUpDown, true);

						Library.Helper.UpdateEnabled(systemTemperatureLabel, true);
						Library.Helper.UpdateEnabled(systemTemperatureValueLabel, true);
						Library.Helper.UpdateEnabled(systemLimitLabel, true);
						Library.Helper.UpdateEnabled(systemNumericUpDown, true);
						break;

					case 3:
						Library.Helper.UpdateEnabled(cpuTemperatureLabel, true);
						Library.Helper.UpdateEnabled(cpuTemperatureValueLabel, true);
						Library.Helper.UpdateEnabled(cpuLimitLabel, true);
						Library.Helper.UpdateEnabled(cpuNumericUpDown, true);

						Library.Helper.UpdateEnabled(systemTemperatureLabel, true);
						Library.Helper.UpdateEnabled(systemTemperatureValueLabel, true);
						Library.Helper.UpdateEnabled(systemLimitLabel, true);
						Library.Helper.UpdateEnabled(systemNumericUpDown, true);
						break;

					case 4:
						Library.Helper.UpdateEnabled(cpuTemperatureLabel, true);
						Library.Helper.UpdateEnabled(cpuTemperatureValueLabel, true);
						Library.Helper.UpdateEnabled(cpuLimitLabel, true);
						Library.Helper.UpdateEnabled(cpuNumericUpDown, true);

						Library.Helper.UpdateEnabled(systemTemperatureLabel, true);
						Library.Helper.UpdateEnabled(systemTemperatureValueLabel, true);
						Library.Helper.UpdateEnabled(systemLimitLabel, true);
						Library.Helper.UpdateEnabled(systemNumericUpDown, true);
						break;
				}
			}
		}

		/// <summary>
		/// Where to display the temperature value.
		/// </summary>
		public enum Target
		{
			/// <summary>
			/// SetTemperature writes to both labels for Both, but GetTemperature has no Both case
			/// and returns an empty string for it.
			/// </summary>
			CPU,
			System,
			Both
		}

		/// <summary>
		/// Set the temperature with the state
		/// </summary>
		/// <param name="target"></param>
		/// <param name="state"></param>
		/// <param name="temperatureValue"></param>
		public void SetTemperature(Target target, State state, string temperatureValue)
		{
			// A Target value outside the three named members matches no case, so nothing is
			// changed.
			switch (target)
			{
				case Target.CPU:
					ChangeState(ref cpuTemperatureValueLabel, state,temperatureValue);
					break;

				case Target.System:
					ChangeState(ref systemTemperatureValueLabel, state, temperatureValue);
					break;

				case Target.Both:
					ChangeState(ref cpuTemperatureValueLabel, state, temperatureValue);
					ChangeState(ref systemTemperatureValueLabel, state, temperatureValue);
					break;
			}
		}

		/// <summary>
		/// Get the temperature
		/// </summary>
		/// <param name="target"></param>
		public string GetTemperature(Target target)
		{
			// Both and any undefined target fall to the default branch, because one call returns
			// only one label's text.
			switch (target)
			{
				case Target.CPU:
					return cpuTemperatureValueLabel.Text;

				case Target.System:
					return systemTemperatureValueLabel.Text;

				default:
					return "";
			}
		}

		# endregion

        public ThermalUserCtrl()
		{
			// ApplySkin overwrites the ForeColor values that InitializeComponent sets, so it has
			// to run after the controls exist.
			InitializeComponent();
			ApplySkin();
		}

        private void ApplySkin()
        {
            // The dark theme uses the same dark blue the designer sets, and any other theme uses
            // black. This also covers the value labels that the designer made white, so after
            // construction no value label keeps white text.
            if (Framework.Utility.eAPHelper.GetCurrentUITheme() == AppStyle.Dark)
            {
                cpuLabel.ForeColor = cpuTemperatureLabel.ForeColor = cpuFanSpeedLabel.ForeColor =cpuLimitLabel.ForeColor
					=systemLabel.ForeColor = systemTemperatureLabel.ForeColor = systemFanSpeedLabel.ForeColor=systemLimitLabel.ForeColor=
				    cpuTemperatureValueLabel.ForeColor = cpuFanSpeedValueLabel.ForeColor = systemFanSpeedValueLabel.ForeColor =
					systemTemperatureValueLabel.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            }
            else
            {
                cpuLabel.ForeColor = cpuTemperatureLabel.ForeColor = cpuFanSpeedLabel.ForeColor = cpuLimitLabel.ForeColor
                    =systemLabel.ForeColor = systemTemperatureLabel.ForeColor = systemFanSpeedLabel.ForeColor = systemLimitLabel.ForeColor =
                   cpuTemperatureValueLabel.ForeColor = cpuFanSpeedValueLabel.ForeColor = systemFanSpeedValueLabel.ForeColor =
                    systemTemperatureValueLabel.ForeColor = System.Drawing.Color.Black;
            }
        }

		# region -- Set State --

		private void ChangeState(ref Framework.UIComponent.ValueLabel lbl, State state, string value)
		{
			// Only the image depends on the state here. A State outside these three cases keeps
			// the current image, but the text is still written below.
			switch (state)
			{
				case State.NORMAL:
					lbl.Image = MonitoringViewResource.indicationG;
					break;

				case State.ERROR:
					lbl.Image = MonitoringViewResource.indicationR;
					break;

				case State.UNKNOWN:
					lbl.Image = MonitoringViewResource.indicationY;
					break;
			}

			Library.Helper.UpdateString(lbl, value);
		}
		/// <summary>
		/// Writes a fixed localized text for each state instead of a reading. A State outside these
		/// cases changes neither the image nor the text.
		/// </summary>
		private void ChangeState(ref Framework.UIComponent.ValueLabel lbl, State state)
		{
			switch (state)
			{
				case State.NORMAL:
					lbl.Image = MonitoringViewResource.indicationG;
					Library.Helper.UpdateString(lbl, MonitoringStrings.Normal);
					break;

				case State.ERROR:
					lbl.Image = MonitoringViewResource.indicationR;
					Library.Helper.UpdateString(lbl, MonitoringStrings.Error);
					break;

				case State.UNKNOWN:
					lbl.Image = MonitoringViewResource.indicationY;
					Library.Helper.UpdateString(lbl, MonitoringStrings.NA);
					break;
			}
		}
		# endregion
	}
}
