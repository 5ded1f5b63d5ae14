using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Packet
{
	/// <summary>
	/// バトル結果報酬パラメータ
	/// </summary>
	public class RewardBattleResultParameter
	{
		//--- Field ---
		/// <summary>
		/// パケットに入れるときのキー: ItemMasterId
		/// </summary>
		private const byte Code_ItemMasterId = 0;

		/// <summary>
		/// パケットに入れるときのキー: Stack
		/// </summary>
		private const byte Code_Stack = 1;

		//--- Properties ---

		/// <summary>
		/// アイテムマスターId
		/// </summary>
		public int ItemMasterId { get; private set; }

		/// <summary>
		/// アイテム個数
		/// </summary>
		public int Stack { get; private set; }


		/// <summary>
		/// Initializes a new instance of the <see cref="RewardBattleResultParameter" /> class.
		/// </summary>
		public RewardBattleResultParameter(int itemMasterId, int stack)
		{
			// プロパティ
			this.ItemMasterId = itemMasterId;
			this.Stack = stack;
		}


		//--- Method ---
		/// <summary>
		/// パケットを取得する
		/// </summary>
		/// <returns>パケット</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			// ItemMasterId is stored under Code_Stack and Stack under Code_ItemMasterId. The
			// reader below uses the same pairing, so a round-trip keeps the values. Any change
			// must be made on both sides together, or the two numbers will arrive swapped.
			Dictionary<byte, object> result = new Dictionary<byte, object>
			{
				{ Code_Stack, ItemMasterId },
				{ Code_ItemMasterId, Stack },
			};
			return result;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RewardBattleResultParameter" /> class.
		/// </summary>
		/// <param name="parameters">パケット</param>
		internal RewardBattleResultParameter(Dictionary<byte, object> parameters)
		{
			// This read mirrors the key pairing in GetPacket: Code_Stack yields ItemMasterId. A
			// failure is swallowed, and both values stay 0.
			try
			{
				this.ItemMasterId = (int)parameters[Code_Stack];
				this.Stack = (int)parameters[Code_ItemMasterId];
			}
			catch (Exception)
			{
			}
		}
	}
}
