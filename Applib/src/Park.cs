/*
 * Three-way park setting; Off is zero and so the default.
 */
namespace Applets
{
	public enum Park
	{
		Off,
		On,
		Forced
	}
}
