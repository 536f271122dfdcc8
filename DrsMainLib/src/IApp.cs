using System;
using System.Diagnostics;
using DrsClientLib;

namespace DrsMainLib
{
	/// <summary>
	/// The recording program as its dialogs, streams and systems see it.
	/// </summary>
	public interface IApp
	{
		DmiSetup DmiSetup { get; }
		int DmiDirection { get; set; }
		double DmiCalibration { get; }
		Version Version { get; }
		Stopwatch ConnectStartTimer { get; }
		double GetStation();
	}
}
