/*
 * Byte field states numbered from Game at 1 to Infinite at 5.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum FieldStateType : byte
	{
		Game = 1,
		Waiting,
		Free,
		Extra,
		Infinite
	}
}
