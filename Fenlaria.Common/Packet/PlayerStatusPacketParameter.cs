/*
 * Holds a snapshot of a player's profile, match record and money values, and converts it to and
 * from a byte-keyed dictionary for packets. Each of the 21 properties has a fixed key constant.
 * GetPacket writes all 21 keys, and the internal dictionary constructor reads them back by
 * exact-type unboxing.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
	public class PlayerStatusPacketParameter
	{
		/// <summary>
		/// The keys are unique byte values from 0 to 21, with 14 unused. Reusing a key would make
		/// the dictionary initializer in GetPacket throw on the duplicate Add.
		/// </summary>
		private const byte Code_Name = 0;
		private const byte Code_CharacterMasterId = 1;
		private const byte Code_GuildName = 2;
		private const byte Code_PlayerGradeId = 3;
		private const byte Code_GradePoint = 4;
		private const byte Code_BattleCount = 5;
		private const byte Code_WinCount = 6;
		private const byte Code_LoseCount = 7;
		private const byte Code_DrawCount = 8;
		private const byte Code_KillCount = 9;
		private const byte Code_TowerDefeatCount = 10;
		private const byte Code_Profile = 11;
		private const byte Code_AccountMoney = 12;
		private const byte Code_GameMoney = 13;
		private const byte Code_AliasWord1stId = 15;
		private const byte Code_AliasWord2ndId = 16;
		private const byte Code_AliasParticleId = 17;
		private const byte Code_AffiliationForceId = 18;
		private const byte Code_LobbyId = 19;
		private const byte Code_Online = 20;
		private const byte Code_InFieldId = 21;
		/// <summary>
		/// InFieldId is a short, so the parse below unboxes it as short; a value boxed as int under
		/// its key would fail that cast.
		/// </summary>
		public short InFieldId { get; private set; }
		public string Name { get; private set; }
		public int CharacterMasterId { get; private set; }
		public string GuildName { get; private set; }
		public int PlayerGradeId { get; private set; }
		public int GradePoint { get; private set; }
		public int BattleCount { get; private set; }
		public int WinCount { get; private set; }
		public int LoseCount { get; private set; }
		public int DrawCount { get; private set; }
		public int KillCount { get; private set; }
		public int TowerDefeatCount { get; private set; }
		public string Profile { get; private set; }
		public int AccountMoney { get; private set; }
		public int GameMoney { get; private set; }
		public int AliasWord1stId { get; private set; }
		public int AliasWord2ndId { get; private set; }
		public int AliasParticleId { get; private set; }
		public int AffiliationForceId { get; private set; }
		public int LobbyId { get; private set; }
		public bool Online { get; private set; }
		/// <summary>
		/// The parameter named alias3rdId fills AliasParticleId, so arguments must follow the
		/// order: 1st word, 2nd word, then particle.
		/// </summary>
		public PlayerStatusPacketParameter(short inFieldId, string name, int characterMasterId, string guildName, int playerGradeId, int gradePoint, int battleCount,
			int winCount, int loseCount, int drawCount, int killCount, int towerDefeatCount, string profile, int accountMoney, int gameMoney,
			int alias1stId, int alias2ndId, int alias3rdId, int affiliationForceId, int lobbyId, bool online)
		{
			// Values are stored as given; null strings are accepted and go into the dictionary as
			// null.
			this.InFieldId = inFieldId;
			this.Name = name;
			this.CharacterMasterId = characterMasterId;
			this.GuildName = guildName;
			this.PlayerGradeId = playerGradeId;
			this.GradePoint = gradePoint;
			this.BattleCount = battleCount;
			this.WinCount = winCount;
			this.LoseCount = loseCount;
			this.DrawCount = drawCount;
			this.KillCount = killCount;
			this.TowerDefeatCount = towerDefeatCount;
			this.Profile = profile;
			this.AccountMoney = accountMoney;
			this.GameMoney = gameMoney;
			this.AliasWord1stId = alias1stId;
			this.AliasWord2ndId = alias2ndId;
			this.AliasParticleId = alias3rdId;
			this.AffiliationForceId = affiliationForceId;
			this.LobbyId = lobbyId;
			this.Online = online;
		}

		/** パケット情報Hash変換 */
		internal Dictionary<byte, object> GetPacket()
		{
			// Key 14 is never used, so 13 is followed by 15.
			return new Dictionary<byte, object>(){
				{Code_InFieldId,InFieldId},
				{Code_Name,Name},
				{Code_CharacterMasterId,CharacterMasterId},
				{Code_GuildName,GuildName},
				{Code_PlayerGradeId,PlayerGradeId},
				{Code_GradePoint,GradePoint},
				{Code_BattleCount,BattleCount},
				{Code_WinCount,WinCount},
				{Code_LoseCount,LoseCount},
				{Code_DrawCount,DrawCount},
				{Code_KillCount,KillCount},
				{Code_TowerDefeatCount,TowerDefeatCount},
				{Code_Profile,Profile},
				{Code_AccountMoney,AccountMoney},
				{Code_GameMoney,GameMoney},
				{Code_AliasWord1stId,AliasWord1stId},
				{Code_AliasWord2ndId,AliasWord2ndId},
				{Code_AliasParticleId,AliasParticleId},
				{Code_AffiliationForceId,AffiliationForceId},
				{Code_LobbyId,LobbyId},
				{Code_Online,Online}
			};
		}
		/** Hash変換データ元パース */
		internal PlayerStatusPacketParameter(Dictionary<byte, object> parameters)
		{
			try {
				// Each value is unboxed to its exact stored type. A boxed int under key 21, or a
				// boxed long under key 1, throws InvalidCastException, and a missing key throws
				// KeyNotFoundException.
				InFieldId = ( short )parameters[Code_InFieldId];
				Name = ( string )parameters[Code_Name];
				CharacterMasterId = ( int )parameters[Code_CharacterMasterId];
				GuildName = ( string )parameters[Code_GuildName];
				PlayerGradeId = ( int )parameters[Code_PlayerGradeId];
				GradePoint = ( int )parameters[Code_GradePoint];
				BattleCount = ( int )parameters[Code_BattleCount];
				WinCount = ( int )parameters[Code_WinCount];
				LoseCount = ( int )parameters[Code_LoseCount];
				DrawCount = ( int )parameters[Code_DrawCount];
				KillCount = ( int )parameters[Code_KillCount];
				TowerDefeatCount = ( int )parameters[Code_TowerDefeatCount];
				Profile = ( string )parameters[Code_Profile];
				AccountMoney = ( int )parameters[Code_AccountMoney];
				GameMoney = ( int )parameters[Code_GameMoney];
				AliasWord1stId = ( int )parameters[Code_AliasWord1stId];
				AliasWord2ndId = ( int )parameters[Code_AliasWord2ndId];
				AliasParticleId = ( int )parameters[Code_AliasParticleId];
				AffiliationForceId = ( int )parameters[Code_AffiliationForceId];
				LobbyId = ( int )parameters[Code_LobbyId];
				Online = ( bool )parameters[Code_Online];
			} catch (Exception) {
				// Any failure ends parsing silently. Fields assigned before it keep their values,
				// and the rest stay at their defaults: a bad GradePoint leaves InFieldId through
				// PlayerGradeId set and every later field 0, null or false.
				return;
			}
		}
	}
}
