/*
 * Control-group message handed to each recorder when a CTRL ARM line arrives.
 */
using DraleTra;

namespace DrsClientLib
{
	public class ArmInfo : Message
	{
		public override uint GetTypeCode()
		{
			return 10+4096u;
		}

		public override string GetGroupName()
		{
			return "CTRL";
		}

		public ArmInfo()
		{
		}
	}
}
