/*
 * Byte battle modes numbered from 1; later members increment, so BugSlayer is 5.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum BattleType : byte
	{
		Tower = 1,
		Exterminate,
		Cooperative,
		Solo,
		BugSlayer
	}
}
