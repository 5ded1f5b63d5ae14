/*
 * Byte respawn causes: Dead is 0 and NotDead implicitly 1.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum RespawnFactorType : byte
	{
		Dead = 0,
		NotDead
	}
}
