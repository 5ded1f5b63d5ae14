/*
 * Byte field re-entry results; Success is 0 and Fatal implicitly 3.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum ReEnterFieldResult : byte
	{
		Success = 0,
		Fail,
		BattleEnd,
		Fatal
	}
}
