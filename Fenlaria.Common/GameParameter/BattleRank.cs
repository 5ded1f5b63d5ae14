/*
 * Byte battle ranks; Undefiend is 0, and S through C run from 1 to 4.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum BattleRank : byte
	{
		Undefiend = 0,
		S = 1,
		A = 2,
		B = 3,
		C = 4
	}
}
