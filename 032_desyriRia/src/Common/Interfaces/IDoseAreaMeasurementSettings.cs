/*
 * Holds cloneable settings for a dose area measurement device: an on/off switch, meter type, COM
 * port name, unit, threshold, interval, dispersion and auto reset.
 */
using System;

namespace de.syriRia.Common.Interfaces
{
	public interface IDoseAreaMeasurementSettings : ICloneable
	{
		bool UseDoseAreaMeasurementDevice { get; set; }

		DAPMeterTypes DAPMeterType { get; set; }

		string ComPortName { get; set; }

		ImageAreaDoseProductUnit DeviceUnit { get; set; }

		double Threshold { get; set; }

		int DAPInterval { get; set; }

		double Dispersion { get; set; }

		bool AutoResetDevice { get; set; }
	}
}
