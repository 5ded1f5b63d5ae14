/*
 * Byte results for moving an owned item; Success is 0 and Leftover implicitly 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum MoveOwnItemResult : byte
	{
		Success = 0,
		Fail,
		Leftover
	}
}
