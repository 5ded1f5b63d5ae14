using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
	/// <summary>
	/// プレイヤーキャラクタパケットパラメータ
	/// </summary>
	public class PlayerCharacterPacketParameter
	{
		/// <summary>
		/// パケットに入れるときのキー: DeckSlotIndex
		/// </summary>
		private const byte Code_DeckSlotIndex = 0;

		/// <summary>
		/// パケットに入れるときのキー: CharacterMasterId
		/// </summary>
		private const byte Code_CharacterMasterId = 1;

		/// <summary>
		/// パケットに入れるときのキー: PlayerCharacterUuid
		/// </summary>
		private const byte Code_PlayerCharacterUuid = 2;

		/// <summary>
		/// パケットに入れるときのキー: UseCount
		/// </summary>
		private const byte Code_UseCount = 3;

		/// <summary>
		/// パケットに入れるときのキー: DeckCost
		/// </summary>
		private const byte Code_DeckCost = 4;

		/// <summary>
		/// パケットに入れるときのキー: RebuildTime
		/// </summary>
		private const byte Code_RebuildTime = 5;

		/// <summary>
		/// パケットに入れるときのキー: RemainingRebuildTime
		/// </summary>
		private const byte Code_RemainingRebuildTime = 6;

		/// <summary>
		/// パケットに入れるときのキー: Rank
		/// </summary>
		private const byte Code_Rank = 7;

		/// <summary>
		/// パケットに入れるときのキー: PowerupLevel
		/// </summary>
		private const byte Code_PowerupLevel = 8;

		/// <summary>
		/// パケットに入れるときのキー: PowerupExp
		/// </summary>
		private const byte Code_PowerupExp = 9;

		/// <summary>
		/// パケットに入れるときのキー: HitPoint
		/// </summary>
		private const byte Code_HitPoint = 10;

		/// <summary>
		/// パケットに入れるときのキー: Attack
		/// </summary>
		private const byte Code_Attack = 11;

		/// <summary>
		/// パケットに入れるときのキー: Defense
		/// </summary>
		private const byte Code_Defense = 12;

		/// <summary>
		/// パケットに入れるときのキー: Extra
		/// </summary>
		private const byte Code_Extra = 13;

		/// <summary>
		/// パケットに入れるときのキー: DeckFlag
		/// </summary>
		private const byte Code_DeckFlag = 14;

		/// <summary>
		/// パケットに入れるときのキー: LockFlag
		/// </summary>
		private const byte Code_LockFlag = 15;

		/// <summary>
		/// パケットに入れるときのキー: SlotFlag
		/// </summary>
		private const byte Code_SlotFlag = 16;

		/// <summary>
		/// パケットに入れるときのキー: SynchroHitPoint
		/// </summary>
		private const byte Code_SynchroHitPoint = 17;

		/// <summary>
		/// パケットに入れるときのキー: SynchroAttack
		/// </summary>
		private const byte Code_SynchroAttack = 18;

		/// <summary>
		/// パケットに入れるときのキー: SynchroDefense
		/// </summary>
		private const byte Code_SynchroDefense = 19;

		/// <summary>
		/// パケットに入れるときのキー: SynchroExtra
		/// </summary>
		private const byte Code_SynchroExtra = 20;

		/// <summary>
		/// パケットに入れるときのキー: SynchroRemain
		/// </summary>
		private const byte Code_SynchroRemain = 21;

		/// <summary>
		/// パケットに入れるときのキー: PowerupSlotNum
		/// </summary>
		private const byte Code_PowerupSlotNum = 22;

		/// <summary>
		/// パケットに入れるときのキー: NewFlag
		/// </summary>
		private const byte Code_NewFlag = 23;

		/// <summary>
		/// パケットに入れるときのキー: SlotHitPoint
		/// </summary>
		private const byte Code_SlotHitPoint = 24;

		/// <summary>
		/// パケットに入れるときのキー: SlotAttack
		/// </summary>
		private const byte Code_SlotAttack = 25;

		/// <summary>
		/// パケットに入れるときのキー: SlotDefense
		/// </summary>
		private const byte Code_SlotDefense = 26;

		/// <summary>
		/// パケットに入れるときのキー: SlotExtra
		/// </summary>
		private const byte Code_SlotExtra = 27;

		/// <summary>
		/// デッキスロットのインデックス
		/// </summary>
		public int DeckSlotIndex { get; private set; }

		/// <summary>
		/// プレイヤーキャラクターuuid
		/// </summary>
		public long PlayerCharacterUuid { get; private set; }

		/// <summary>
		/// キャラクタマスタID
		/// </summary>
		public int CharacterMasterId { get; private set; }

		/// <summary>
		/// 使用可能回数
		/// </summary>
		public int UseCount { get; private set; }

		/// <summary>
		/// 使用デッキ数
		/// </summary>
		public int DeckCost { get; private set; }

		/// <summary>
		/// 再構築時間
		/// </summary>
		public int RebuildTime { get; private set; }

		/// <summary>
		/// 残り再構築時間
		/// </summary>
		public int RemainingRebuildTime { get; private set; }

		/// <summary>
		/// ランク
		/// </summary>
		public int Rank { get; private set; }

		/// <summary>
		/// レベル
		/// </summary>
		public int PowerupLevel { get; private set; }

		/// <summary>
		/// 研究力保持量
		/// </summary>
		public int PowerupExp { get; private set; }

		/// <summary>
		/// スロット個数
		/// </summary>
		public int PowerupSlotNum { get; private set; }

		/// <summary>
		/// 耐久力
		/// </summary>
		public int HitPoint { get; private set; }

		/// <summary>
		/// 攻撃力
		/// </summary>
		public int Attack { get; private set; }

		/// <summary>
		/// 防御力
		/// </summary>
		public int Defense { get; private set; }

		/// <summary>
		/// 延長値
		/// </summary>
		public int Extra { get; private set; }

		/// <summary>
		/// シナジー時の耐久力
		/// </summary>
		public int SynchroHitPoint { get; private set; }

		/// <summary>
		/// シナジー時の攻撃力
		/// </summary>
		public int SynchroAttack { get; private set; }

		/// <summary>
		/// シナジー時の防御力
		/// </summary>
		public int SynchroDefense { get; private set; }

		/// <summary>
		/// シナジー時の延長値
		/// </summary>
		public int SynchroExtra { get; private set; }

		/// <summary>
		/// シナジー残り回数
		/// </summary>
		public int SynchroRemain { get; private set; }

		/// <summary>
		/// 強化合成スロットに装着した際の耐久力
		/// </summary>
		public int SlotHitPoint { get; private set; }

		/// <summary>
		/// 強化合成スロットに装着した際の攻撃力
		/// </summary>
		public int SlotAttack { get; private set; }

		/// <summary>
		/// 強化合成スロットに装着した際の防御力
		/// </summary>
		public int SlotDefense { get; private set; }

		/// <summary>
		/// 強化合成スロットに装着した際の延長値
		/// </summary>
		public int SlotExtra { get; private set; }

		/// <summary>
		/// デッキ装着フラグ
		/// </summary>
		public bool DeckFlag { get; private set; }

		/// <summary>
		/// ロックフラグ
		/// </summary>
		public bool LockFlag { get; private set; }

		/// <summary>
		/// スロット装着フラグ
		/// </summary>
		public bool SlotFlag { get; private set; }

		/// <summary>
		/// 新着フラグ
		/// </summary>
		public bool NewFlag { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="PlayerCharacterPacketParameter" /> class.
		/// </summary>
		/// <param name="deckSlotIndex">デッキスロット</param>
		/// <param name="playerCharacterUuid">キャラクターuuid</param>
		/// <param name="characterMasterId">キャラクタマスタID</param>
		/// <param name="useCount">使用更新</param>
		/// <param name="deckCost">デッキコスト</param>
		/// <param name="rebuildTime">再構築時間</param>
		/// <param name="remainingRebuildTime">残り再構築時間</param>
		/// <param name="rank">ランク</param>
		/// <param name="powerupLevel">レベル</param>
		/// <param name="powerupExp">研究力保持量</param>
		/// <param name="powerupSlotNum">スロット個数</param>
		/// <param name="hitPoint">耐久力</param>
		/// <param name="attack">攻撃力</param>
		/// <param name="defense">防御力</param>
		/// <param name="extra">延長値</param>
		/// <param name="synchroHitPoint">シナジー時耐久力</param>
		/// <param name="synchroAttack">シナジー時攻撃力</param>
		/// <param name="synchroDefense">シナジー時防御力</param>
		/// <param name="synchroExtra">シナジー時延長値</param>
		/// <param name="synchroRemain">シナジー残り回数</param>
		/// <param name="slotHitPoint">強化合成スロットに装着した際の耐久力</param>
		/// <param name="slotAttack">強化合成スロットに装着した際の攻撃力</param>
		/// <param name="slotDefense">強化合成スロットに装着した際の防御力</param>
		/// <param name="slotExtra">強化合成スロットに装着した際の延長値</param>
		/// <param name="deckFlag">デッキ装着フラグ</param>
		/// <param name="lockFlag">ロックフラグ</param>
		/// <param name="slotFlag">スロット装着フラグ</param>
		/// <param name="newFlag">新着フラグ</param>
		public PlayerCharacterPacketParameter(
			int deckSlotIndex, long playerCharacterUuid, int characterMasterId, int useCount, int deckCost,
			int rebuildTime, int remainingRebuildTime, int rank, int powerupLevel, int powerupExp, int powerupSlotNum,
			int hitPoint, int attack, int defense, int extra, int synchroHitPoint, int synchroAttack,
			int synchroDefense, int synchroExtra, int synchroRemain, int slotHitPoint, int slotAttack, int slotDefense,
			int slotExtra, bool deckFlag, bool lockFlag, bool slotFlag, bool newFlag)
		{
			this.DeckSlotIndex = deckSlotIndex;
			this.PlayerCharacterUuid = playerCharacterUuid;
			this.CharacterMasterId = characterMasterId;
			this.UseCount = useCount;
			this.DeckCost = deckCost;
			this.RebuildTime = rebuildTime;
			this.RemainingRebuildTime = remainingRebuildTime;
			this.Rank = rank;
			this.PowerupLevel = powerupLevel;
			this.PowerupExp = powerupExp;
			this.PowerupSlotNum = powerupSlotNum;
			this.HitPoint = hitPoint;
			this.Attack = attack;
			this.Defense = defense;
			this.Extra = extra;
			this.SynchroHitPoint = synchroHitPoint;
			this.SynchroAttack = synchroAttack;
			this.SynchroDefense = synchroDefense;
			this.SynchroExtra = synchroExtra;
			this.SynchroRemain = synchroRemain;
			this.SlotHitPoint = slotHitPoint;
			this.SlotAttack = slotAttack;
			this.SlotDefense = slotDefense;
			this.SlotExtra = slotExtra;
			this.DeckFlag = deckFlag;
			this.LockFlag = lockFlag;
			this.SlotFlag = slotFlag;
			this.NewFlag = newFlag;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PlayerCharacterPacketParameter" /> class.
		/// </summary>
		/// <param name="deckSlotIndex">デッキスロット</param>
		public PlayerCharacterPacketParameter(int deckSlotIndex)
		{
			// This builds an empty deck slot: every value is 0 or false. A receiver can recognise
			// it by PlayerCharacterUuid 0.
			this.DeckSlotIndex = deckSlotIndex;

			// 空のスロットでは以下のような数値設定
			this.PlayerCharacterUuid = 0;
			this.CharacterMasterId = 0;
			this.UseCount = 0;
			this.DeckCost = 0;
			this.RebuildTime = 0;
			this.RemainingRebuildTime = 0;
			this.Rank = 0;
			this.PowerupLevel = 0;
			this.PowerupExp = 0;
			this.PowerupSlotNum = 0;
			this.HitPoint = 0;
			this.Attack = 0;
			this.Defense = 0;
			this.Extra = 0;
			this.SynchroHitPoint = 0;
			this.SynchroAttack = 0;
			this.SynchroDefense = 0;
			this.SynchroExtra = 0;
			this.SynchroRemain = 0;
			this.SlotHitPoint = 0;
			this.SlotAttack = 0;
			this.SlotDefense = 0;
			this.SlotExtra = 0;
			this.DeckFlag = false;
			this.LockFlag = false;
			this.SlotFlag = false;
			this.NewFlag = false;
		}

		/// <summary>
		/// パケットを取得する
		/// </summary>
		/// <returns>パケット</returns>
		public Dictionary<byte, object> GetPacket()
		{
			// The key numbers are not in the grouping order shown here; for example, the flags use
			// keys 14 to 16 and 23. Each entry is matched by key only. PlayerCharacterUuid is
			// boxed as long, and all other numbers are boxed as int.
			Dictionary<byte, object> result = new Dictionary<byte, object>
			{
				// デッキ関連
				{ Code_DeckSlotIndex, DeckSlotIndex }, 
				{ Code_PlayerCharacterUuid, PlayerCharacterUuid }, 
				{ Code_CharacterMasterId, CharacterMasterId }, 
				{ Code_UseCount, UseCount }, 
				{ Code_DeckCost, DeckCost }, 
				{ Code_RebuildTime, RebuildTime }, 
				{ Code_RemainingRebuildTime, RemainingRebuildTime }, 

				// 育成関連
				{ Code_Rank, Rank }, 
				{ Code_PowerupLevel, PowerupLevel }, 
				{ Code_PowerupExp, PowerupExp }, 
				{ Code_PowerupSlotNum, PowerupSlotNum }, 
				{ Code_HitPoint, HitPoint }, 
				{ Code_Attack, Attack }, 
				{ Code_Defense, Defense }, 
				{ Code_Extra, Extra }, 

				// シナジー時の情報
				{ Code_SynchroHitPoint, SynchroHitPoint }, 
				{ Code_SynchroAttack, SynchroAttack }, 
				{ Code_SynchroDefense, SynchroDefense }, 
				{ Code_SynchroExtra, SynchroExtra }, 
				{ Code_SynchroRemain, SynchroRemain }, 

				// 強化合成スロットに装着した際の情報
				{ Code_SlotHitPoint, SlotHitPoint }, 
				{ Code_SlotAttack, SlotAttack }, 
				{ Code_SlotDefense, SlotDefense }, 
				{ Code_SlotExtra, SlotExtra }, 

				// フラグ
				{ Code_DeckFlag, DeckFlag }, 
				{ Code_LockFlag, LockFlag }, 
				{ Code_SlotFlag, SlotFlag }, 
				{ Code_NewFlag, NewFlag }, 
			};

			return result;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PlayerCharacterPacketParameter" /> class.
		/// </summary>
		/// <param name="parameters">パケット</param>
		public PlayerCharacterPacketParameter(Dictionary<byte, object> parameters)
		{
			// All 28 keys must be present with matching boxed types. The first failure is
			// swallowed, and that field and all later ones keep 0 or false.
			try
			{
				this.DeckSlotIndex = (int)parameters[Code_DeckSlotIndex];
				this.PlayerCharacterUuid = (long)parameters[Code_PlayerCharacterUuid];
				this.CharacterMasterId = (int)parameters[Code_CharacterMasterId];
				this.UseCount = (int)parameters[Code_UseCount];
				this.DeckCost = (int)parameters[Code_DeckCost];
				this.RebuildTime = (int)parameters[Code_RebuildTime];
				this.RemainingRebuildTime = (int)parameters[Code_RemainingRebuildTime];
				this.Rank = (int)parameters[Code_Rank];
				this.PowerupLevel = (int)parameters[Code_PowerupLevel];
				this.PowerupExp = (int)parameters[Code_PowerupExp];
				this.PowerupSlotNum = (int)parameters[Code_PowerupSlotNum];
				this.HitPoint = (int)parameters[Code_HitPoint];
				this.Attack = (int)parameters[Code_Attack];
				this.Defense = (int)parameters[Code_Defense];
				this.Extra = (int)parameters[Code_Extra];
				this.SynchroHitPoint = (int)parameters[Code_SynchroHitPoint];
				this.SynchroAttack = (int)parameters[Code_SynchroAttack];
				this.SynchroDefense = (int)parameters[Code_SynchroDefense];
				this.SynchroExtra = (int)parameters[Code_SynchroExtra];
				this.SynchroRemain = (int)parameters[Code_SynchroRemain];
				this.SlotHitPoint = (int)parameters[Code_SlotHitPoint];
				this.SlotAttack = (int)parameters[Code_SlotAttack];
				this.SlotDefense = (int)parameters[Code_SlotDefense];
				this.SlotExtra = (int)parameters[Code_SlotExtra];
				this.DeckFlag = (bool)parameters[Code_DeckFlag];
				this.LockFlag = (bool)parameters[Code_LockFlag];
				this.SlotFlag = (bool)parameters[Code_SlotFlag];
				this.NewFlag = (bool)parameters[Code_NewFlag];
			}
			catch (Exception)
			{
			}
		}
	}
}
