namespace Applets
{
	/// <summary>
	/// Values count from zero in order, so Overloaded is 9, the highest.
	/// </summary>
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
		Overloaded
	}
}
