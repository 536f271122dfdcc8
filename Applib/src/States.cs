/*
 * Operating states; Run aliases Started (5), so Planning needs its explicit 9 to avoid repeating
 * Suspended's 6.
 */
namespace Applets
{
	public enum States
	{
		Idle,
		Prepared,
		Trigger,
		Armed,
		Abort,
		Started,
		Suspended,
		Stopped,
		Exit,
		Run = Started,
		Planning = 9,
		Evaluating,
		Cold,
		AC,
		DC,
		Diagnostic,
		Maintenance,
		Virtual,
		Simulate,
		Local,
		Tracking
	}
}
