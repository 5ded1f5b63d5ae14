using Fenlaria.Common.GameParameter;
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
	/// <summary>
	/// メールボックス情報のパラメータ
	/// </summary>
	public class MailBoxParameter
	{
		/// <summary>
		/// パケットに入れるときのキー: MailBoxType
		/// </summary>
		private const byte Code_MailBoxType = 0;
		/// <summary>
		/// パケットに入れるときのキー: Total
		/// </summary>
		private const byte Code_Total = 1;
		/// <summary>
		/// パケットに入れるときのキー: Unread
		/// </summary>
		private const byte Code_Unread = 2;
		/// <summary>
		/// パケットに入れるときのキー: Locked
		/// </summary>
		private const byte Code_Locked = 3;

		/// <summary>
		/// メールボックスの種類
		/// </summary>
		public MailBoxType MailBoxType { get; private set; }
		/// <summary>
		/// メール総数
		/// </summary>
		public int Total { get; private set; }
		/// <summary>
		/// 未読数
		/// </summary>
		public int Unread { get; private set; }
		/// <summary>
		/// ロック数
		/// </summary>
		public int Locked { get; private set; }

		/// <summary>
		/// Initializes a new instance of the MailBoxParameter
		/// </summary>
		/// <param name="mailBoxType">メールボックスの種類</param>
		/// <param name="total">メール総数</param>
		/// <param name="unread">未読数</param>
		/// <param name="locked">ロック数</param>
		public MailBoxParameter(MailBoxType mailBoxType, int total, int unread, int locked)
		{
			MailBoxType = mailBoxType;
			Total = total;
			Unread = unread;
			Locked = locked;
		}

		/// <summary>
		/// パケットを取得する
		/// </summary>
		/// <returns>パケット</returns>
		internal Dictionary<byte, object> GetPacket()
		{
			// MailBoxType is boxed as the enum itself, not as its underlying number, so the reader
			// must unbox it as MailBoxType.
			return new Dictionary<byte, object> 
			{
				{ Code_MailBoxType,		MailBoxType },
				{ Code_Total,			Total },
				{ Code_Unread,			Unread },
				{ Code_Locked,				Locked }
			};
		}

		/// <summary>
		/// Initializes a new instance of the MailBoxParameter
		/// </summary>
		/// <param name="parameters">パケット</param>
		internal MailBoxParameter(Dictionary<byte, object> parameters)
		{
			// A missing key or a mismatched boxed type throws, and the exception is swallowed
			// here. Every property from the failing one onward stays at its default, for example
			// Total = 0.
			try
			{
				// Unboxing succeeds only if the boxed value is a MailBoxType; a bare int from
				// another source would throw here.
				this.MailBoxType	= (MailBoxType)parameters[Code_MailBoxType];
				this.Total			= (int)parameters[Code_Total];
				this.Unread			= (int)parameters[Code_Unread];
				this.Locked			= (int)parameters[Code_Locked];
			}
			catch (Exception)
			{
			}
		}
	}
}
