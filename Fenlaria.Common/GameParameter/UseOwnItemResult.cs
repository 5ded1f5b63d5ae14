/*
 * Byte results for using an owned item; Ok is 0 and OwnCharacterFull is 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum UseOwnItemResult : byte
	{
		Ok = 0,
		Fail,
		OwnCharacterFull
	}
}
