/*
 * Byte codes for achievement reset periods, with explicit values 0 to 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum AchievementResetTiming : byte
	{
		None = 0,
		Day = 1,
		Week = 2
	}
}
