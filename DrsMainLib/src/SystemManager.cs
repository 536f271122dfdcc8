using System;
using System.Collections.Generic;
using System.Linq;
using DrsClientLib;
using SyvoVio;

namespace DrsMainLib
{
	/// <summary>
	/// Holds the systems of a recording program. They are initialised and connected in the order
	/// they were added and disconnected and shut down in the reverse order. A system that throws is
	/// logged and the others go on.
	/// </summary>
	public class SystemManager
	{
		private List<ISystem> systems = new List<ISystem>();

		public void AddSystem(ISystem system)
		{
			systems.Add(system);
		}

		public List<T> GetSystemsImplementing<T>()
		{
			return systems.OfType<T>().ToList();
		}

		public void InitSystems()
		{
			ForEach(systems, "InitSystem", s => s.InitSystem());
		}

		public void Connect()
		{
			ForEach(systems, "Connect", s => s.Connect());
		}

		public void Disconnect()
		{
			ForEach(Enumerable.Reverse(systems), "Disconnect", s => s.Disconnect());
		}

		public void ShutdownSystems()
		{
			ForEach(Enumerable.Reverse(systems), "Shutdown", s => s.Shutdown());
		}

		private static void ForEach(IEnumerable<ISystem> list, string what, Action<ISystem> action)
		{
			foreach (ISystem system in list)
			{
				Logger.I.WriteDebug("{0} {1}", what, system.Name);
				try
				{
					action(system);
				}
				catch (Exception ex)
				{
					Logger.I.WriteException(1, ex, "{0} {1} failed", what, system.Name);
				}
			}
		}
	}
}
