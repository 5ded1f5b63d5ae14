/*
 * Byte posture codes, implicitly numbered from Normal at 0 to Down at 3.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum PostureType : byte
	{
		Normal = 0,
		Guard,
		BlowOff,
		Down
	}
}
