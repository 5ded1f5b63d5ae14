/*
 * Byte matching request results; Success is 0 and CancelFail implicitly 4.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum MatchingResult : byte
	{
		Success = 0,
		Fatal,
		EntryByTeamMemberFail,
		CancelByTeamMemberFail,
		CancelFail
	}
}
