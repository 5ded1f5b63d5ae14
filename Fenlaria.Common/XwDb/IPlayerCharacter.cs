/*
 * Read-only player character stats: four int base values and a rank.
 */
namespace Fenlaria.Common.XwDb
{
	public interface IPlayerCharacter
	{
		int BaseHitPoint { get; }

		int BaseAttack { get; }

		int BaseExtra { get; }

		int BaseDefense { get; }

		int Rank { get; }
	}
}
