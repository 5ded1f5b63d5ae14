/*
 * Response to locking or unlocking an admin mail, carrying a lock outcome, the mail's list index
 * and the lock state. The outcome travels as a byte under MailLockResult and is read through a
 * typed MailLockResult property.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> 運営メールをロックするためのレスポンス </summary>
	public class SetLockAdminMailRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.SetLockAdminMail; }
		}

		/// <summary> 処理結果 </summary>
		public MailLockResult MailLockResult
		{
			get { return (MailLockResult)_mailLockResult; }
			set { _mailLockResult = (byte)value; }
		}
		/// <summary>
		/// Only this byte is tagged. The enum property converts on every get and set and stores
		/// nothing of its own.
		/// </summary>
		[PacketParameter(Code = ParameterKey.MailLockResult, IsOptional = false)]
		public byte _mailLockResult
		{
			get ;
			set ;
		}

		/// <summary> 添付したメールのインデックス（リスト内の位置） </summary>
		[PacketParameter(Code = ParameterKey.Index, IsOptional = false)]
		public int Index
		{
			get ;
			set ;
		}

		/// <summary> ロック有無 </summary>
		[PacketParameter(Code = ParameterKey.LockFlag, IsOptional = false)]
		public bool LockFlag
		{
			get ;
			set ;
		}

		public SetLockAdminMailRes()
		{
		}

		public SetLockAdminMailRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
