/*
 * Byte client platform codes with explicit values 0 to 3.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum PlatformType : byte
	{
		Unknown = 0,
		Other = 1,
		Android = 2,
		Ios = 3
	}
}
