/*
 * Status codes with many aliases sharing earlier values.
 */
namespace Applets
{
	public enum Status
	{
		Idle,
		Prepared,
		Armed,
		Ready,
		Start,
		Recording,
		Suspended,
		Stopped,
		Failed,
		Overloaded,
		PrepareForStaging = 10,
		Staged = Start,
		Running = Recording,
		PeltatiaIdle = Idle,
		PeltatiaPrepared = PrepareForStaging,
		PeltatiaReady = Ready,
		PeltatiaStarted = Staged,
		PeltatiaRecording = Running,
		PeltatiaStopped = Stopped,
		/// <summary>
		/// Explicit because the alias before it is 7, so it would otherwise take 8, the same as
		/// Failed.
		/// </summary>
		Stopping = 11,
		Initializing = Idle,
		Grabbing = Running,
		/// <summary>
		/// Explicit because Grabbing is 5, so it would otherwise take 6, the same as Suspended;
		/// values 12 and 13 stay unused.
		/// </summary>
		Standby = 14,
		Active,
		Preparing,
		Finished,
		Aborting,
		Aborted,
		Complete,
		Warning,
		Startup,
		Processing,
		Survey,
		Calibrate,
		Run,
		Stop
	}
}
