/*
 * Byte ground kind with only the Default value 0 defined.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum GroundType : byte
	{
		Default = 0
	}
}
