/*
 * Byte item box kinds, implicitly numbered: Default is 0 and Account is 1.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum ItemBoxType : byte
	{
		Default,
		Account
	}
}
