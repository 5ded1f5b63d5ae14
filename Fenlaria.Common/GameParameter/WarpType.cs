/*
 * Int-backed movement kinds implicitly numbered from Warp at 0 to Respawn at 4.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum WarpType
	{
		Warp = 0,
		Jump,
		Wire,
		Capture,
		Respawn
	}
}
