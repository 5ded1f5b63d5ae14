/*
 * Byte player-creation results; Success is 0 and DuplicateNameError implicitly 4.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum CreatePlayerResult : byte
	{
		Success = 0,
		Fail,
		Over,
		NgWordError,
		DuplicateNameError
	}
}
