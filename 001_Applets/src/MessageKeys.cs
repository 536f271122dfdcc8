using System;


namespace Applets
{

	/// <summary>
	/// None is zero, the default of an unset field, and the order fixes every later value.
	/// </summary>
	public enum MessageKeys
	{
		None,
		Ack,
		Nack,
		Dmi,
		Trigger,
		Velocity,
		Inputs,
		Outputs,
		Output,
		Fwd,
		Drive,
		Gps,
		Ims,
		Temperature,
		Pressure,
		Humidity,
		Voltages,
		SetUnits,
		SetDmi,
		PauseDmi,
		SetSystem,
		FileOpen,
		FileLine,
		FileClose,
		PhotoStart,
		Park,
		Key,
		Remark,
		Mark,
		Picture,
		FwdPeaks,
		Array,
		FdaqError,
		FdaqData,
		FdaqStatus
	}
}
