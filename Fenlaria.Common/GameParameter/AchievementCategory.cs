/*
 * Byte-coded achievement categories numbered from 1, so Weekly is 2 and EventDaily 7.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum AchievementCategory : byte
	{
		Daily = 1,
		Weekly,
		MedalBronze,
		MedalSilver,
		MedalGold,
		Event,
		EventDaily
	}
}
