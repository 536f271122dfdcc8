/*
 * Control message passed to each recorder, created per CTRL START line or by
 * PrepareInfo.CreateStartInfo.
 */
using DraleTra;

namespace DrsClientLib
{
	public class StartInfo: Message
	{
		public override uint GetTypeCode()
		{
			return 2+4096u;
		}

		public override string GetGroupName()
		{
			return "CTRL";
		}

		public StartInfo()
		{
		}
	}
}
