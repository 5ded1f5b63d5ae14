/*
 * Int-backed entrant kinds; obsolete members keep 14, 16 and 18 occupied.
 */
using System;

namespace Fenlaria.Common.GameParameter
{
	public enum EntrantType
	{
		Unknown = 0,
		Pc = 1,
		Npc = 2,
		MainTower = 3,
		SubTower = 4,
		Jump = 5,
		Tank = 6,
		Item = 7,
		Wall = 8,
		Start = 9,
		Respawn = 10,
		Mob = 11,
		Transporter = 12,
		MiniNpc = 13,
		[Obsolete]
		__not_uesd_Shop = 14,
		FieldPortal = 15,
		[Obsolete]
		__not_used_LobbyPortal = 16,
		RankingPortal = 17,
		[Obsolete]
		__not_used_CharaSelectPortal = 18,
		/// <summary>
		/// Implicitly 19, so BulletObj is 20 and Max 21.
		/// </summary>
		Barrier,
		BulletObj,
		Max
	}
}
