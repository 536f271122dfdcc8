/*
 * MainState is the recording lifecycle kept by RecordingState; DrsState lists connection and
 * recording states.
 */
namespace DrsClientLib
{
	public enum MainState
	{
		NotPrepared = 0,
		Prepared = 1,
		Armed = 2,
		Recording = 3
	}

	public enum DrsState
	{
		Disconnected = 0,
		Connecting = 1,
		Connected = 2,
		ConnectError = 3,
		Prepared = 4,
		Recording = 5,
		Disconnecting = 6,
		ShuttingDown = 7
	}
}
