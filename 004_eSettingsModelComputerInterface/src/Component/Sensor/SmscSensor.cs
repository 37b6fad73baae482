/*
 * ISensor exposes voltage, temperature and tachometer readings as three collections, plus the
 * sensor chip type, a support flag and a Ready flag.
 */
using System;
using System.Collections.ObjectModel ;

namespace eSettings.Model.ComputerInterface.Component.Sensor
{
	
	public enum SensorType {
		SMSC ,
		ITE,
		NONE
	}
	
	public interface ISensor {
		Collection<IVoltage>  Voltages { get ; }
		Collection<ITemperature>  Temperatures { get ; }
		Collection<ITachometer>  Tachometers { get ; }
		
		bool IsSupportSensor { get ; }
		SensorType Type { get ; }
		bool Ready { get ; }
	}
	
	/// <summary>
	/// Each reading pairs an Index with a Valid flag. Voltage is a float, while temperature and
	/// tachometer values are ints.
	/// </summary>
	public interface IVoltage {
		int Index { get ; }
		float Value { get ; }
		bool Valid { get ; }
	}
	
	public interface ITemperature {
		int Index { get ; }
		int Degree { get ; } 
		bool Valid { get ; }
	}
	
	public interface ITachometer {
		int Index { get ; }
		int Value { get ; }
		bool Valid { get ; }
	}
	
}
