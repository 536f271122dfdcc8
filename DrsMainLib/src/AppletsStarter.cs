using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using SyvoVio;

namespace DrsMainLib
{
	/// <summary>
	/// Starts the chosen applets from beside the program, with the argument line the launcher
	/// gives its applets: "serial /8 /N:instance [/S] /UA /L:language".
	/// </summary>
	public class AppletsStarter
	{
		private List<AppletConfig> applets;

		public AppletsStarter(List<AppletConfig> applets)
		{
			this.applets = applets;
		}

		public static string GetPathTo(string exeName)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
		}

		/// <summary> Only enabled names ending in ".exe" are applets; the others are the program's own systems. </summary>
		public void StartApplets(string serialNumber, bool simulationMode, string language)
		{
			foreach (AppletConfig applet in applets)
			{
				if (applet.Enabled != 1 || !applet.Name.EndsWith(".exe"))
					continue;

				string path = GetPathTo(applet.Name);
				if (!File.Exists(path))
				{
					Logger.I.Write(path + " does not exist!");
					continue;
				}

				for (int instance = 1; instance <= Math.Max(1, applet.Instance); instance++)
				{
					try
					{
						Process process = new Process();
						process.StartInfo.FileName = path;
						process.StartInfo.Arguments = serialNumber + " /8 /N:" + instance +
							(simulationMode ? " /S" : "") + " /UA /L:" + language;
						process.StartInfo.WorkingDirectory = Path.GetDirectoryName(path);

						Logger.I.Write("Start \"{0}\" {1}", applet.Name, process.StartInfo.Arguments);
						process.Start();
					}
					catch (Exception ex)
					{
						Logger.I.WriteException(1, ex, path);
					}
				}
			}
		}
	}
}
