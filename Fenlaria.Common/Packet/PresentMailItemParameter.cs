using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Packet
{
	/// <summary>
	/// 贈り物アイテム
	/// </summary>
	public class PresentMailItemParameter
	{
		/// <summary>
		/// パケットに入れるときのキー: Index
		/// </summary>
		private const byte Code_Index = 0;

		/// <summary>
		/// パケットに入れるときのキー: Result
		/// </summary>
		private const byte Code_Result = 1;

		/// <summary>
		/// パケットに入れるときのキー: ItemMasterId
		/// </summary>
		private const byte Code_ItemMasterId = 2;

		/// <summary>
		/// パケットに入れるときのキー: Stack
		/// </summary>
		private const byte Code_Stack = 3;

		/// <summary>
		/// メール番号
		/// </summary>
		public int Index { get; private set; }

		/// <summary>
		/// 受け取り結果
		/// </summary>
		public ReceivePresentMailItemResult ReceivePresentMailItemResult { get; private set; }

		/// <summary>
		/// アイテムマスターID
		/// </summary>
		public int ItemMasterId { get; private set; }

		/// <summary>
		/// アイテム保持数
		/// </summary>
		public int Stack { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="PresentMailItemParameter" /> class. 
		/// </summary>
		/// <param name="index">メール番号</param>
		/// <param name="result">受け取り結果</param>
		/// <param name="itemMasterId">アイテムマスターID</param>
		/// <param name="stack">アイテム個数</param>
		public PresentMailItemParameter(
			int index, ReceivePresentMailItemResult result, int itemMasterId, int stack)
		{
			Index = index;
			ReceivePresentMailItemResult = result;
			ItemMasterId = itemMasterId;
			Stack = stack;
		}

		//--- Method ---
		/// <summary>
		/// パケットを取得する
		/// </summary>
		/// <returns>パケット</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			// ItemMasterId goes under Code_Stack and Stack under Code_ItemMasterId, and the
			// constructor below reads them the same way. Keep both sides in step. The result is
			// boxed as the ReceivePresentMailItemResult enum and must be unboxed as that type.
			Dictionary<byte, object> result = new Dictionary<byte, object>
			{
				{ Code_Index, Index },
				{ Code_Result, ReceivePresentMailItemResult },
				{ Code_Stack, ItemMasterId },
				{ Code_ItemMasterId, Stack },
			};
			return result;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PresentMailItemParameter" /> class.
		/// </summary>
		/// <param name="parameters">パケット</param>
		internal PresentMailItemParameter(Dictionary<byte, object> parameters)
		{
			// A failed lookup or unbox is swallowed, and later fields keep their defaults.
			try
			{
				this.Index = (int)parameters[Code_Index];
				this.ReceivePresentMailItemResult = (ReceivePresentMailItemResult)parameters[Code_Result];
				this.ItemMasterId = (int)parameters[Code_Stack];
				this.Stack = (int)parameters[Code_ItemMasterId];
			}
			catch (Exception)
			{
			}
		}
	}
}
