using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
	/// <summary>
	/// スコアパケットパラメータ
	/// </summary>
	public class ScorePacketParameter
	{
		//--- Field ---
		/// <summary>
		/// パケットに入れるときのキー: InFieldId
		/// </summary>
		private const byte Code_InFieldId = 0;

		/// <summary>
		/// パケットに入れるときのキー: Score
		/// </summary>
		private const byte Code_Score = 1;

		/// <summary>
		/// パケットに入れるときのキー: Kill
		/// </summary>
		private const byte Code_Kill = 2;

		/// <summary>
		/// パケットに入れるときのキー: Death
		/// </summary>
		private const byte Code_Death = 3;

		//--- Properties ---
		/// <summary>
		/// インフィールドID
		/// </summary>
		public short InFieldId { get; private set; }

		/// <summary>
		/// スコア
		/// </summary>
		public int Score { get; private set; }

		/// <summary>
		/// キル数
		/// </summary>
		public int Kill { get; private set; }

		/// <summary>
		/// 死亡回数
		/// </summary>
		public int Death { get; private set; }


		/// <summary>
		/// Initializes a new instance of the <see cref="ScorePacketParameter" /> class.
		/// </summary>
		/// <param name="inFieldId">インフィールドId</param>
		/// <param name="score">スコア</param>
		/// <param name="kill">キル数</param>
		/// <param name="death">死亡回数</param>
		public ScorePacketParameter(
			short inFieldId, int score, int kill, int death)
		{
			// プロパティ
			this.InFieldId = inFieldId;
			this.Score = score;
			this.Kill = kill;
			this.Death = death;
		}

		//--- Method ---
		/// <summary>
		/// パケットを取得する
		/// </summary>
		/// <returns>パケット</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			// InFieldId is boxed as short, and the reader unboxes it as short. Widening it to int
			// on only one side breaks the cast.
			Dictionary<byte, object> result = new Dictionary<byte, object>
			{
				{ Code_InFieldId, InFieldId },
				{ Code_Score, Score },
				{ Code_Kill, Kill },
				{ Code_Death, Death }
			};
			return result;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ScorePacketParameter" /> class.
		/// </summary>
		/// <param name="parameters">パケット</param>
		internal ScorePacketParameter(Dictionary<byte, object> parameters)
		{
			// Any missing key or type mismatch is swallowed, and the later fields keep their
			// default of 0.
			try
			{
				this.InFieldId = (short)parameters[Code_InFieldId];
				this.Score = (int)parameters[Code_Score];
				this.Kill = (int)parameters[Code_Kill];
				this.Death = (int)parameters[Code_Death];
			}
			catch (Exception)
			{
			}
		}
	}
}
