/*
 * Control message passed to IRecord.StopRecording; RecordingState later reads StopLocation.Station
 * from it to report where the recording stopped.
 */
using DraleTra;

namespace DrsClientLib
{
	public class StopInfo: Message
	{
		public Location StartLocation { get; set; }
		public Location StopLocation { get; set; }
		public bool AutoStop { get; set; }

		public override uint GetTypeCode()
		{
			return 4+4096u;
		}

		public override string GetGroupName()
		{
			return "CTRL";
		}

		public StopInfo()
		{
		}
	}
}
