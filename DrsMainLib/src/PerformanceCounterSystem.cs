using System;
using System.Diagnostics;
using DraleTra;
using DrsClientLib;
using SyvoVio;
using WeldaRel.Formats;

namespace DrsMainLib
{
	/// <summary>
	/// Samples the computer's load: processor time, free memory and paging file usage. TimerTick
	/// gives the sample as a 5281 line for the recording. A counter this machine lacks reads NaN.
	/// </summary>
	public class PerformanceCounterSystem : ISystem
	{
		private PerformanceCounter[] counters;

		public string Name { get { return "PerformanceCounter"; } }

		public void InitSystem()
		{
			counters = new[]
			{
				Create("Processor", "% Processor Time", "_Total"),
				Create("Memory", "Available MBytes", ""),
				Create("Paging File", "% Usage", "_Total"),
			};
		}

		private static PerformanceCounter Create(string category, string counter, string instance)
		{
			try
			{
				var result = new PerformanceCounter(category, counter, instance, true);
				// A rate counter such as processor time reads 0 on its first call, so it is read
				// once here and the first tick gets a real value.
				result.NextValue();
				return result;
			}
			catch (Exception ex)
			{
				// A counter that cannot be made stays null rather than failing InitSystem, and its
				// reading becomes NaN.
				Logger.I.WriteError("PerformanceCounter {0}/{1}: {2}", category, counter, ex.Message);
				return null;
			}
		}

		public void Connect()
		{
		}

		public void Disconnect()
		{
		}

		public void Shutdown()
		{
			if (counters == null) return;
			foreach (var counter in counters)
				counter?.Dispose();
			counters = null;
		}

		public PerfCount5281 TimerTick(double dmi, DateTimeOffset time)
		{
			return new PerfCount5281
			{
				Station = dmi,
				Timestamp = SerializeUtil.FromDateTime(time),
				CpuPct = NextValue(0),
				FreeRamMB = NextValue(1),
				PagingFileUsagePct = NextValue(2)
			};
		}

		private float NextValue(int index)
		{
			// Before InitSystem or after Shutdown every reading is NaN.
			var counter = counters?[index];
			if (counter == null) return float.NaN;
			try
			{
				return counter.NextValue();
			}
			catch (Exception ex)
			{
				Logger.I.WriteError("PerformanceCounter {0}: {1}", counter.CounterName, ex.Message);
				return float.NaN;
			}
		}
	}
}
