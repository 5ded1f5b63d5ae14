using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Packet
{
	/// <summary>
	/// ゲーム結果パケットパラメータ
	/// </summary>
	public class GameResultPacketParameter
	{
		//--- Field ---
		/// <summary>
		/// パケットに入れるときのキー: InFieldId
		/// </summary>
		private const byte Code_InFieldId = 0;

		/// <summary>
		/// パケットに入れるときのキー: Name
		/// </summary>
		private const byte Code_Name = 1;

		/// <summary>
		/// パケットに入れるときのキー: CharacterMasterId
		/// </summary>
		private const byte Code_CharacterMasterId = 2;

		/// <summary>
		/// パケットに入れるときのキー: StartPlayerGradeId
		/// </summary>
		private const byte Code_StartPlayerGradeId = 3;

		/// <summary>
		/// パケットに入れるときのキー: StartGradePoint
		/// </summary>
		private const byte Code_StartGradePoint = 4;

		/// <summary>
		/// パケットに入れるときのキー: Rank
		/// </summary>
		private const byte Code_Rank = 5;

		/// <summary>
		/// パケットに入れるときのキー: BattleRank
		/// </summary>
		private const byte Code_BattleRank = 6;

		/// <summary>
		/// パケットに入れるときのキー: Score
		/// </summary>
		private const byte Code_Score = 7;

		/// <summary>
		/// パケットに入れるときのキー: SideGaugeScore
		/// </summary>
		private const byte Code_SideGaugeScore = 8;

		/// <summary>
		/// パケットに入れるときのキー: Kill
		/// </summary>
		private const byte Code_Kill = 9;

		/// <summary>
		/// パケットに入れるときのキー: VsPlayerScore
		/// </summary>
		private const byte Code_VsPlayerScore = 10;

		/// <summary>
		/// パケットに入れるときのキー: Death
		/// </summary>
		private const byte Code_Death = 11;

		/// <summary>
		/// パケットに入れるときのキー: DefeatObjectCount
		/// </summary>
		private const byte Code_DefeatObjectCount = 12;

		/// <summary>
		/// パケットに入れるときのキー: VsObjectScore
		/// </summary>
		private const byte Code_VsObjectScore = 13;

		/// <summary>
		/// パケットに入れるときのキー: WinBonus
		/// </summary>
		private const byte Code_WinBonus = 14;

		/// <summary>
		/// パケットに入れるときのキー: EndGradePoint
		/// </summary>
		private const byte Code_EndGradePoint = 15;

		/// <summary>
		/// パケットに入れるときのキー: PlayerGradeState
		/// </summary>
		private const byte Code_PlayerGradeState = 16;

		/// <summary>
		/// パケットに入れるときのキー: EndPlayerGradeId
		/// </summary>
		private const byte Code_EndPlayerGradeId = 17;

		//--- Properties ---
		/// <summary>
		/// インフィールドID
		/// </summary>
		public short InFieldId { get; private set; }

		/// <summary>
		/// プレイヤー名
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// キャラクタマスタID
		/// </summary>
		public int CharacterMasterId { get; private set; }

		/// <summary>
		/// 開始グレードID
		/// </summary>
		public int StartPlayerGradeId { get; private set; }

		/// <summary>
		/// 終了グレードID
		/// </summary>
		public int EndPlayerGradeId { get; private set; }

		/// <summary>
		/// 開始グレードポイント
		/// </summary>
		public int StartGradePoint { get; private set; }

		/// <summary>
		/// 終了グレードポイント
		/// </summary>
		public int EndGradePoint { get; private set; }

		/// <summary>
		/// プレイヤーグレード変動状態
		/// </summary>
		public byte _playerGradeState { get; private set; }

		/// <summary>
		/// プレイヤーグレード変動状態
		/// </summary>
		public PlayerGradeState PlayerGradeState
		{
			// The getter casts the stored byte back to the enum without range checking, so an
			// undefined byte value comes through as an unnamed enum value.
			get { return (PlayerGradeState)_playerGradeState; }
			private set { _playerGradeState = (byte)value; }
		}

		/// <summary>
		/// ランク
		/// </summary>
		public byte Rank { get; private set; }

		/// <summary>
		/// バトルランク
		/// </summary>
		public byte _battleRank { get; private set; }

		/// <summary>
		/// バトルランク
		/// </summary>
		public BattleRank BattleRank
		{
			// The getter casts the stored byte back to the enum without range checking, so an
			// undefined byte value comes through as an unnamed enum value.
			get { return (BattleRank)_battleRank; }
			private set { _battleRank = (byte)value; }
		}

		/// <summary>
		/// スコア
		/// </summary>
		public int Score { get; private set; }

		/// <summary>
		/// サイドゲージスコア
		/// </summary>
		public int SideGaugeScore { get; private set; }

		/// <summary>
		/// キル数
		/// </summary>
		public int Kill { get; private set; }

		/// <summary>
		/// 対人スコア
		/// </summary>
		public int VsPlayerScore { get; private set; }

		/// <summary>
		/// 死んだ回数
		/// </summary>
		public int Death { get; private set; }

		/// <summary>
		/// 撃破object数
		/// </summary>
		public int DefeatObjectCount { get; private set; }

		/// <summary>
		/// 対オブジェクト撃破スコア
		/// </summary>
		public int VsObjectScore { get; private set; }

		/// <summary>
		/// 勝利ボーナス
		/// </summary>
		public int WinBonus { get; private set; }

		//--- Constructor ---
		/// <summary>
		/// Initializes a new instance of the <see cref="GameResultPacketParameter" /> class.
		/// </summary>
		/// <param name="inFieldId">インフィールドID</param>
		/// <param name="name">プレイヤー名</param>
		/// <param name="characterMasterId">キャラクタマスタID</param>
		/// <param name="startPlayerGradeId">開始グレードID</param>
		/// <param name="endPlayerGradeId">終了グレードID</param>
		/// <param name="startGradePoint">開始グレードPt</param>
		/// <param name="endGradePoint">終了グレードPt</param>
		/// <param name="playerGradeState">プレイヤーグレード変動状態</param>
		/// <param name="rank">ランク</param>
		/// <param name="battleRank">バトルランク</param>
		/// <param name="score">スコア</param>
		/// <param name="sideGaugeScore">サイドゲージスコア</param>
		/// <param name="kill">キル数</param>
		/// <param name="vsPlayerScore">対人スコア</param>
		/// <param name="death">死亡回数</param>
		/// <param name="defeatObjectCount">撃破object数</param>
		/// <param name="vsObjectScore">対オブジェクト撃破スコア</param>
		/// <param name="winBonus">勝利ボーナス</param>
		public GameResultPacketParameter(short inFieldId, string name,
										 int characterMasterId, int startPlayerGradeId, int endPlayerGradeId,
										 int startGradePoint, int endGradePoint, PlayerGradeState playerGradeState,
										 byte rank, BattleRank battleRank,
										 int score, int sideGaugeScore, int kill, int vsPlayerScore, int death,
										 int defeatObjectCount, int vsObjectScore, int winBonus)
		{
			// プロパティ
			this.InFieldId = inFieldId;
			this.Name = name;
			this.CharacterMasterId = characterMasterId;
			this.StartPlayerGradeId = startPlayerGradeId;
			this.EndPlayerGradeId = endPlayerGradeId;
			this.StartGradePoint = startGradePoint;
			this.EndGradePoint = endGradePoint;
			this.PlayerGradeState = playerGradeState;
			this.Rank = rank;
			this.BattleRank = battleRank;
			this.Score = score;
			this.SideGaugeScore = sideGaugeScore;
			this.Kill = kill;
			this.VsPlayerScore = vsPlayerScore;
			this.Death = death;
			this.DefeatObjectCount = defeatObjectCount;
			this.VsObjectScore = vsObjectScore;
			this.WinBonus = winBonus;
		}


		//--- Method ---
		/// <summary>
		/// パケットを取得する
		/// </summary>
		/// <returns>パケット</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			// The enum-backed fields are written as their raw byte values (_playerGradeState,
			// _battleRank) rather than as enum objects, so the reader must unbox them as byte. The
			// order of entries does not matter; only each key matters.
			Dictionary<byte, object> result = new Dictionary<byte, object>
			{
				{ Code_InFieldId, InFieldId },
				{ Code_Name, Name },
				{ Code_CharacterMasterId, CharacterMasterId },
				{ Code_StartPlayerGradeId, StartPlayerGradeId },
				{ Code_EndPlayerGradeId, EndPlayerGradeId },
				{ Code_StartGradePoint, StartGradePoint },
				{ Code_EndGradePoint, EndGradePoint },
				{ Code_PlayerGradeState, _playerGradeState },
				{ Code_Rank, Rank },
				{ Code_BattleRank, _battleRank },
				{ Code_Score, Score }, 
				{ Code_SideGaugeScore, SideGaugeScore }, 
				{ Code_Kill, Kill },
				{ Code_VsPlayerScore, VsPlayerScore },
				{ Code_Death, Death }, 
				{ Code_DefeatObjectCount, DefeatObjectCount }, 
				{ Code_VsObjectScore, VsObjectScore }, 
				{ Code_WinBonus, WinBonus }, 
			};
			return result;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GameResultPacketParameter" /> class.
		/// </summary>
		/// <param name="parameters">パケット</param>
		internal GameResultPacketParameter(Dictionary<byte, object> parameters)
		{
			// Each cast unboxes the stored object and needs exactly the type GetPacket wrote:
			// short for InFieldId, byte for the grade state, Rank and BattleRank, and int
			// elsewhere. A missing key or a different boxed type throws and is swallowed, so every
			// property from that point on keeps its default value.
			try
			{
				this.InFieldId = (short)parameters[Code_InFieldId];
				this.Name = (string)parameters[Code_Name];
				this.CharacterMasterId = (int)parameters[Code_CharacterMasterId];
				this.StartPlayerGradeId = (int)parameters[Code_StartPlayerGradeId];
				this.EndPlayerGradeId = (int)parameters[Code_EndPlayerGradeId];
				this.StartGradePoint = (int)parameters[Code_StartGradePoint];
				this.EndGradePoint = (int)parameters[Code_EndGradePoint];
				// This writes the byte backing field directly, which is the same value the
				// PlayerGradeState setter would store.
				this._playerGradeState = (byte)parameters[Code_PlayerGradeState];
				this.Rank = (byte)parameters[Code_Rank];
				this._battleRank = (byte)parameters[Code_BattleRank];
				this.Score = (int)parameters[Code_Score];
				this.SideGaugeScore = (int)parameters[Code_SideGaugeScore];
				this.Kill = (int)parameters[Code_Kill];
				this.VsPlayerScore = (int)parameters[Code_VsPlayerScore];
				this.Death = (int)parameters[Code_Death];
				this.DefeatObjectCount = (int)parameters[Code_DefeatObjectCount];
				this.VsObjectScore = (int)parameters[Code_VsObjectScore];
				this.WinBonus = (int)parameters[Code_WinBonus];
			}
			catch (Exception)
			{
			}
		}
	}
}
