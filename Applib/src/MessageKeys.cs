/*
 * Message identifiers; several upper-case names alias earlier members, so they share values and
 * cannot be told apart at runtime.
 */
using System;


namespace Applets
{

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
		FdaqStatus,
		DMI = Dmi,
		GPS = Gps,
		TRIGGER = Trigger,
		DMIPause = PauseDmi,
		System = SetSystem,
		Identity = SetSystem,
		PHOTO = PhotoStart,
		DisplaySelection = SetUnits,
		/// <summary>
		/// The explicit 35 is needed because DisplaySelection (17) comes just before; without it
		/// SENSOR would take 18, the same value as SetDmi.
		/// </summary>
		SENSOR = 35,
		EVENT,
		RESET,
		ReplyLimits,
		StopParameters,
		ADMcommand,
		EVTtcp,
		EVTprCP15,
		FILE
	}
}
