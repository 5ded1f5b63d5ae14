/*
 * Int-backed team sides: Unknown is 0, Red 1 and Blue implicitly 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum TeamType
	{
		Unknown = 0,
		Red = 1,
		Blue
	}
}
