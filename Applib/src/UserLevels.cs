/*
 * Levels backed by int, from Operator as 0 to Evredorer as 3.
 */
namespace Applets
{
	public enum UserLevels : int
	{
		Operator,
		SystemOperator,
		Administrator,
		Evredorer
	}
}
