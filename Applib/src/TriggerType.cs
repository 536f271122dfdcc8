/*
 * Trigger kinds, implicitly numbered from FILL as 0 to MainHead as 7.
 */
namespace Applets
{
	public enum TriggerType
	{
		FILL,
		IDLE,
		START,
		SAVE,
		STOP,
		None,
		Camera,
		MainHead
	}
}
