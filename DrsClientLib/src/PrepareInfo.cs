/*
 * Control message for preparing a recording. When built from a main file name, it derives a
 * subfolder beside that file for per-recording output.
 */
using System.IO;
using DraleTra;

namespace DrsClientLib
{
	public class PrepareInfo : Message
	{
		public override uint GetTypeCode()
		{
			return 1+4096u;
		}

		public override string GetGroupName()
		{
			return "CTRL";
		}

		public string Subfolder { get; private set; }

		public string MainFilename { get; private set; }

		public string Comment { get; set; }

		public double StartDmi { get; set; }

		public PrepareInfo()
		{
		}

		/// <summary>
		/// The subfolder is the file path without its extension, so "D:\rec\run1.drs" gives
		/// "D:\rec\run1".
		/// </summary>
		public PrepareInfo(string filename)
		{
			MainFilename = filename;
			string dir = Path.GetDirectoryName(filename);
			string basename = Path.GetFileNameWithoutExtension(filename);
			Subfolder = Path.Combine(dir, basename);
		}

		public string PathTo(string name)
		{
			return Path.Combine(Subfolder, name);
		}

		public StartInfo CreateStartInfo()
		{
			return new StartInfo()
			{
				SenderId = SenderId
			};
		}
	}
}
