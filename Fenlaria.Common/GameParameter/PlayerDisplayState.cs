/*
 * Byte player display states, implicitly numbered from None at 0 to FriendWanted at 8.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum PlayerDisplayState : byte
	{
		None = 0,
		Busy,
		BattleEntry,
		AwayFromDevice,
		SinglePlay,
		InviteToParty,
		InviteToGuild,
		TradePlease,
		FriendWanted
	}
}
