using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
	/// <summary>
	/// 育成素材キャラクタパケットパラメータ
	/// </summary>
	public class PowerupSlotCharacterParameter
	{
		/// <summary>
		/// パケットに入れるときのキー: SlotIndex
		/// </summary>
		private const byte Code_SlotIndex = 0;

		/// <summary>
		/// パケットに入れるときのキー: CharacterMasterId
		/// </summary>
		private const byte Code_CharacterMasterId = 1;

		/// <summary>
		/// パケットに入れるときのキー: PlayerCharacterUuid
		/// </summary>
		private const byte Code_PlayerCharacterUuid = 2;

		/// <summary>
		/// パケットに入れるときのキー: Rank
		/// </summary>
		private const byte Code_Rank = 3;

		/// <summary>
		/// パケットに入れるときのキー: PowerupLevel
		/// </summary>
		private const byte Code_PowerupLevel = 4;

		/// <summary>
		/// パケットに入れるときのキー: LockFlag
		/// </summary>
		private const byte Code_LockFlag = 5;

		/// <summary>
		/// スロット番号
		/// </summary>
		public int SlotIndex { get; private set; }

		/// <summary>
		/// プレイヤーキャラクターuuid
		/// </summary>
		public long PlayerCharacterUuid { get; private set; }

		/// <summary>
		/// キャラクタマスタID
		/// </summary>
		public int CharacterMasterId { get; private set; }

		/// <summary>
		/// ランク
		/// </summary>
		public int Rank { get; private set; }

		/// <summary>
		/// レベル
		/// </summary>
		public int PowerupLevel { get; private set; }

		/// <summary>
		/// ロックフラグ
		/// </summary>
		public bool LockFlag { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="PowerupSlotCharacterParameter" /> class.
		/// </summary>
		/// <param name="deckSlotIndex">スロット番号</param>
		/// <param name="playerCharacterUuid">キャラクタuuid</param>
		/// <param name="characterMasterId">キャラクタマスタID</param>
		/// <param name="rank">ランク</param>
		/// <param name="powerupLevel">レベル</param>
		/// <param name="lockFlag">ロックフラグ</param>
		public PowerupSlotCharacterParameter(
			int deckSlotIndex, long playerCharacterUuid, int characterMasterId,
			int rank, int powerupLevel, bool lockFlag)
		{
			// The parameter is named deckSlotIndex but fills SlotIndex, which travels under
			// Code_SlotIndex.
			this.SlotIndex = deckSlotIndex;
			this.PlayerCharacterUuid = playerCharacterUuid;
			this.CharacterMasterId = characterMasterId;
			this.Rank = rank;
			this.PowerupLevel = powerupLevel;
			this.LockFlag = lockFlag;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PowerupSlotCharacterParameter" /> class.
		/// </summary>
		/// <param name="deckSlotIndex">デッキスロット</param>
		public PowerupSlotCharacterParameter(int deckSlotIndex)
		{
			// The slot-only constructor builds an empty slot. All character fields are 0 or false,
			// so receivers can treat PlayerCharacterUuid 0 as "no character".
			this.SlotIndex = deckSlotIndex;

			// 空のスロットでは以下のような数値設定
			this.PlayerCharacterUuid = 0;
			this.CharacterMasterId = 0;
			this.Rank = 0;
			this.PowerupLevel = 0;
			this.LockFlag = false;
		}

		/// <summary>
		/// パケットを取得する
		/// </summary>
		/// <returns>パケット</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			// PlayerCharacterUuid is boxed as long. The reader's (long) unbox would fail if it
			// arrived as an int.
			Dictionary<byte, object> result = new Dictionary<byte, object>
			{
				{ Code_SlotIndex, SlotIndex }, 
				{ Code_PlayerCharacterUuid, PlayerCharacterUuid }, 
				{ Code_CharacterMasterId, CharacterMasterId }, 
				{ Code_Rank, Rank }, 
				{ Code_PowerupLevel, PowerupLevel }, 
				{ Code_LockFlag, LockFlag }, 
			};

			return result;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PowerupSlotCharacterParameter" /> class.
		/// </summary>
		/// <param name="parameters">パケット</param>
		internal PowerupSlotCharacterParameter(Dictionary<byte, object> parameters)
		{
			// Any missing key or type mismatch is swallowed, and the remaining fields stay at 0 or
			// false. That result cannot be told apart from an empty slot.
			try
			{
				this.SlotIndex = (int)parameters[Code_SlotIndex];
				this.PlayerCharacterUuid = (long)parameters[Code_PlayerCharacterUuid];
				this.CharacterMasterId = (int)parameters[Code_CharacterMasterId];
				this.Rank = (int)parameters[Code_Rank];
				this.PowerupLevel = (int)parameters[Code_PowerupLevel];
				this.LockFlag = (bool)parameters[Code_LockFlag];
			}
			catch (Exception)
			{
			}
		}
	}
}
