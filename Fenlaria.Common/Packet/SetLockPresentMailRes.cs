/*
 * Response to locking or unlocking a present mail, with the lock outcome, list index and lock
 * state. It matches SetLockAdminMailRes parameter for parameter, including the byte-backed
 * MailLockResult, and differs only by its response code.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> プレゼントメールをロックするためのレスポンス </summary>
	public class SetLockPresentMailRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.SetLockPresentMail; }
		}

		/// <summary> 処理結果 </summary>
		public MailLockResult MailLockResult
		{
			get { return (MailLockResult)_mailLockResult; }
			set { _mailLockResult = (byte)value; }
		}
		/// <summary>
		/// The MailLockResult enum is shared with the admin mail lock packet, so both report
		/// outcomes from the same set of values.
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

		public SetLockPresentMailRes()
		{
		}

		public SetLockPresentMailRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
