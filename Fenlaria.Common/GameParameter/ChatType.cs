/*
 * Byte chat channel codes 0 to 10, with admin variants at 5 to 9.
 */
namespace Fenlaria.Common.GameParameter
{
	public enum ChatType : byte
	{
		Say = 0,
		Guild = 1,
		Team = 2,
		Whisper = 3,
		Shout = 4,
		AdminYell = 5,
		AdminGuild = 6,
		AdminTeam = 7,
		AdminWhisper = 8,
		AdminShout = 9,
		System = 10
	}
}
