/*
 * Byte item category with one member, Character, at 1.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum ItemCategory : byte
	{
		Character = 1
	}
}
