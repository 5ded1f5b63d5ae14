/*
 * Byte codes for when achievement progress counts; NONE is implicitly 0.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum AchievementCountTiming : byte
	{
		NONE,
		DEFEAT,
		BATTLE_FINISH
	}
}
