/*
 * Byte ranking metrics: Score is 1 and Kill implicitly 2.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum RankingType : byte
	{
		Score = 1,
		Kill
	}
}
