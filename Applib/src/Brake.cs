/*
 * Brake state values: Off is 0, On is 1, Forced is 2.
 */
namespace Applets
{
	public enum Brake
	{
		Off = 0,
		On = 1,
        Forced = 2
	}
}
