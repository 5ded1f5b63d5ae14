using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
	/// <summary>
	/// メール情報のパラメータ
	/// </summary>
	public class MailParameter
	{
		/// <summary>
		/// パケットに入れるときのキー: Index
		/// </summary>
		private const byte Code_Index = 0;
		/// <summary>
		/// パケットに入れるときのキー: MailIcon
		/// </summary>
		private const byte Code_MailIconId = 1;
		/// <summary>
		/// パケットに入れるときのキー: Name
		/// </summary>
		private const byte Code_Name = 2;
		/// <summary>
		/// パケットに入れるときのキー: Body
		/// </summary>
		private const byte Code_Body = 3;
		/// <summary>
		/// パケットに入れるときのキー: ItemMasterId
		/// </summary>
		private const byte Code_ItemMasterId = 4;
		/// <summary>
		/// パケットに入れるときのキー: Stack
		/// </summary>
		private const byte Code_Stack = 5;
		/// <summary>
		/// パケットに入れるときのキー: ReadFlag
		/// </summary>
		private const byte Code_ReadFlag = 6;
		/// <summary>
		/// パケットに入れるときのキー: Received
		/// </summary>
		private const byte Code_Received = 7;
		/// <summary>
		/// パケットに入れるときのキー: Deadline
		/// </summary>
		private const byte Code_Deadline = 8;
		/// <summary>
		/// パケットに入れるときのキー: ItemReceived
		/// </summary>
		private const byte Code_ItemReceived = 9;
		/// <summary>
		/// パケットに入れるときのキー: DeleteFlag
		/// </summary>
		private const byte Code_DeleteFlag = 10;
		/// <summary>
		/// パケットに入れるときのキー: LockFlag
		/// </summary>
		private const byte Code_LockFlag = 11;

		/// <summary>
		/// メール番号
		/// </summary>
		public int Index { get; private set; }
		/// <summary>
		/// メールアイコンID
		/// </summary>
		public int MailIconId { get; private set; }
		/// <summary>
		/// 題名
		/// </summary>
		public string Name { get; private set; }
		/// <summary>
		/// 本文
		/// </summary>
		public string Body { get; private set; }
		/// <summary>
		/// アイテムマスタID
		/// </summary>
		public int ItemMasterId { get; private set; }
		/// <summary>
		/// アイテム個数
		/// </summary>
		public int Stack { get; private set; }
		/// <summary>
		/// 未既読フラグ
		/// </summary>
		public bool ReadFlag { get; private set; }
		/// <summary>
		/// ロック
		/// </summary>
		public bool LockFlag { get; private set; }
		/// <summary>
		/// 削除フラグ
		/// </summary>
		public bool DeleteFlag { get; private set; }
		/// <summary>
		/// 送信日時
		/// </summary>
		public DateTime Received { get; private set; }
		/// <summary>
		/// 削除日時
		/// </summary>
		public DateTime? Deadline { get; private set; }
		/// <summary>
		/// アイテム受け取り日時
		/// </summary>
		public DateTime? ItemReceived { get; private set; }

		/// <summary>
		/// Initializes a new instance of the MailParameter
		/// </summary>
		/// <param name="index">メール番号</param>
		/// <param name="mailIconId">メールアイコン</param>
		/// <param name="name">メール題名</param>
		/// <param name="body">メール本文</param>
		/// <param name="itemMasterId">アイテムマスタID</param>
		/// <param name="stack">アイテム個数</param>
		/// <param name="readFlag">既読フラグ</param>
		/// <param name="lockFlag">ロックフラグ</param>
		/// <param name="deleteFlag">削除フラグ</param>
		/// <param name="received">送信日時</param>
		/// <param name="deadline">削除期限</param>
		/// <param name="itemReceived">アイテム受け取り日時</param>
		public MailParameter(
			int index, int mailIconId, string name, string body, int itemMasterId, int stack, 
			bool readFlag, bool lockFlag, bool deleteFlag, DateTime received, DateTime? deadline, DateTime? itemReceived)
		{
			// Deadline and ItemReceived may be null. GetPacket sends a null as 0 for both.
			Index = index;
			MailIconId = mailIconId;
			Name = name;
			Body = body;
			ItemMasterId = itemMasterId;
			Stack = stack;
			ReadFlag = readFlag;
			LockFlag = lockFlag;
			DeleteFlag = deleteFlag;
			Received = received;
			Deadline = deadline;
			ItemReceived = itemReceived;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MailParameter" /> class.
		/// </summary>
		/// <param name="index">メール番号</param>
		/// <param name="mailIconId">メールアイコン</param>
		/// <param name="name">メール題名</param>
		/// <param name="body">メール本文</param>
		/// <param name="readFlag">既読フラグ</param>
		/// <param name="lockFlag">ロック</param>
		/// <param name="deleteFlag">削除フラグ</param>
		/// <param name="received">送信日時</param>
		public MailParameter(
			int index, int mailIconId, string name, string body, bool readFlag, bool lockFlag, bool deleteFlag, DateTime received)
		{
			// Mail without an item: ItemMasterId and Stack are 0, and both dates are null, which
			// GetPacket sends as 0.
			Index = index;
			MailIconId = mailIconId;
			Name = name;
			Body = body;
			ItemMasterId = 0;
			Stack = 0;
			LockFlag = lockFlag;
			ReadFlag = readFlag;
			DeleteFlag = deleteFlag;
			Received = received;
			Deadline = null;
			ItemReceived = null;
		}


		/// <summary>
		/// パケットを取得する
		/// </summary>
		/// <returns>パケット</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			// Dates travel as DateTime.ToBinary longs. The ternaries are typed long, so the
			// literal 0 is boxed as long, and a null date becomes 0L. The reader's (long) unbox
			// depends on that.
			return new Dictionary<byte, object> 
			{
				{ Code_Index,			Index },
				{ Code_MailIconId,		MailIconId },
				{ Code_Name,			Name },
				{ Code_Body,			Body },
				{ Code_ItemMasterId,        ItemMasterId },
				{ Code_Stack,				Stack },
				{ Code_ReadFlag,			ReadFlag },
				{ Code_LockFlag,			LockFlag },
				{ Code_DeleteFlag,			DeleteFlag },
				{ Code_Received,		Received.ToBinary() },
				{ Code_Deadline,		(Deadline.HasValue ? Deadline.Value.ToBinary() : 0)},
				{ Code_ItemReceived,	(ItemReceived.HasValue ? ItemReceived.Value.ToBinary() : 0)},
			};
		}

		/// <summary>
		/// Initializes a new instance of the MailParameter
		/// </summary>
		/// <param name="parameters">パケット</param>
		internal MailParameter(Dictionary<byte, object> parameters)
		{
			// A failed key lookup or unbox is swallowed, and the properties after it keep their
			// defaults. For example, a bad Received leaves Received at DateTime.MinValue and both
			// nullable dates null.
			try
			{
				this.Index			= (int)parameters[Code_Index];
				this.MailIconId		= (int)parameters[Code_MailIconId];
				this.Name			= (string)parameters[Code_Name];
				this.Body			= (string)parameters[Code_Body];
				this.ItemMasterId	= (int)parameters[Code_ItemMasterId];
				this.Stack			= (int)parameters[Code_Stack];
				this.ReadFlag		= (bool)parameters[Code_ReadFlag];
				this.LockFlag		= (bool)parameters[Code_LockFlag];
				this.DeleteFlag		= (bool)parameters[Code_DeleteFlag];
				// FromBinary reverses ToBinary, including the DateTimeKind, so a local or UTC time
				// round-trips with the same kind.
				this.Received		= DateTime.FromBinary((long)parameters[Code_Received]);
				var deadline		= (long)parameters[Code_Deadline];
				// 0 is the marker for "no date". A real DateTime whose ToBinary value is exactly 0
				// would also be read back as null.
				if (deadline != 0)
				{
					this.Deadline    = DateTime.FromBinary(deadline);
				}
				else
				{
					this.Deadline    = null;
				}
				// Uses the same 0 means null rule as Deadline.
				var itemReceived	= (long)parameters[Code_ItemReceived];
				if (itemReceived != 0)
				{
					this.ItemReceived    = DateTime.FromBinary(itemReceived);
				}
				else
				{
					this.ItemReceived    = null;
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
