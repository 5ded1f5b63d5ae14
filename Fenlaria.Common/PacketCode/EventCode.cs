/*
 * Byte codes for server events with sparse, explicit values, so each member keeps a fixed number
 * no matter where it is declared or inserted.
 */
namespace Fenlaria.Common.PacketCode
{
	public enum EventCode : byte
	{
		/// <summary>
		/// The values leave gaps; for example, nothing is defined between 11 and 70, and casting
		/// such a byte yields an undefined value.
		/// </summary>
		Echo = 10,
		Chat = 11,
		LoginBonusReward = 70,
		CompleteAchievement = 73,
		Entrant = 92,
		ExitField = 93,
		ExitLobby = 96,
		Move = 111,
		Attack = 112,
		Hit = 113,
		Respawn = 116,
		SkillMotion = 117,
		Judge = 118,
		RemainingTime = 119,
		Warp = 120,
		LevelUp = 121,
		TeamSkill = 123,
		TeamSkillPoint = 125,
		ItemGet = 126,
		Motion = 128,
		SkillCharge = 129,
		Score = 131,
		Buff = 135,
		ServerStatus = 141,
		SkillCastMarker = 143,
		PlayerDisplayState = 157,
		TargetMarker = 164,
		Transport = 173,
		TeamInfo = 174,
		TeamInvite = 181,
		Matching = 182,
		SideGauge = 183,
		Exp = 184,
		Damage = 185
	}
}
