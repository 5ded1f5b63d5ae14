using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
	/// <summary>
	/// プレイヤーアイテムパケットパラメータ
	/// </summary>
	public class PlayerItemPacketParameter
	{
		/// <summary>
		/// パケットに入れるときのキー: Index
		/// </summary>
		private const byte Code_Index = 0;

		/// <summary>
		/// パケットに入れるときのキー: ItemMasterId
		/// </summary>
		private const byte Code_ItemMasterId = 1;

		/// <summary>
		/// パケットに入れるときのキー: Stack
		/// </summary>
		private const byte Code_Stack = 2;

		/// <summary>
		/// パケットに入れるときのキー: LockFlag
		/// </summary>
		private const byte Code_LockFlag = 3;

		/// <summary>
		/// パケットに入れるときのキー: NewFlag
		/// </summary>
		private const byte Code_NewFlag = 4;

		/// <summary>
		/// インデックス
		/// </summary>
		public int Index { get; private set; }

		/// <summary>
		/// アイテムのマスタID
		/// </summary>
		public int ItemMasterId { get; private set; }

		/// <summary>
		/// 保持数
		/// </summary>
		public int Stack { get; private set; }

		/// <summary>
		/// ロックフラグ
		/// </summary>
		public bool LockFlag { get; private set; }

		/// <summary>
		/// 新着フラグ
		/// </summary>
		public bool NewFlag { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="PlayerItemPacketParameter" /> class.
		/// </summary>
		/// <param name="index">インデックス</param>
		/// <param name="itemMasterId">アイテムマスタID</param>
		/// <param name="stack">保持数</param>
		/// <param name="lockFlag">ロックフラグ</param>
		/// <param name="newFlag">新着フラグ</param>
		public PlayerItemPacketParameter(
			int index, int itemMasterId, int stack, bool lockFlag, bool newFlag)
		{
			this.Index = index;
			this.ItemMasterId = itemMasterId;
			this.Stack = stack;
			this.LockFlag = lockFlag;
			this.NewFlag = newFlag;
		}

		/// <summary>
		/// パケットを取得する
		/// </summary>
		/// <returns>パケット</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			// The value types boxed here (int, int, int, bool, bool) are the exact types the
			// reader unboxes.
			Dictionary<byte, object> result = new Dictionary<byte, object>
			{
				{ Code_Index, Index }, 
				{ Code_ItemMasterId, ItemMasterId }, 
				{ Code_Stack, Stack }, 
				{ Code_LockFlag, LockFlag }, 
				{ Code_NewFlag, NewFlag }, 
			};

			return result;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PlayerItemPacketParameter" /> class.
		/// </summary>
		/// <param name="parameters">パケット</param>
		internal PlayerItemPacketParameter(Dictionary<byte, object> parameters)
		{
			// A failed lookup or unbox is swallowed, and the later fields keep their defaults.
			try
			{
				this.Index = (int)parameters[Code_Index];
				this.ItemMasterId = (int)parameters[Code_ItemMasterId];
				this.Stack = (int)parameters[Code_Stack];
				this.LockFlag = (bool)parameters[Code_LockFlag];
				this.NewFlag = (bool)parameters[Code_NewFlag];
			}
			catch (Exception)
			{
			}
		}
	}
}
