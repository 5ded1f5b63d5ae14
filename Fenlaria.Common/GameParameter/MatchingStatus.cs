/*
 * Byte matching progress states, implicitly numbered from Normal at 0 to InBattle at 5.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum MatchingStatus : byte
	{
		Normal = 0,
		Entry,
		Matching,
		Waiting,
		EnterField,
		InBattle
	}
}
