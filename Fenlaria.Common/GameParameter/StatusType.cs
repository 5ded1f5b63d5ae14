/*
 * Int-backed entity states numbered from Normal at 0 to NotInArea at 4.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum StatusType
	{
		Normal = 0,
		Dead,
		Invincible,
		Transport,
		NotInArea
	}
}
