/*
 * Response to marking every admin mail as read, carrying a success flag under Result and the
 * number of mails changed under ReadCount, both required. Code ties it to the
 * SetAdminMailReadFlagAll response code.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> 全ての運営メールを既読に変更するためのレスポンス </summary>
	public class SetAdminMailReadFlagAllRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.SetAdminMailReadFlagAll; }
		}

		/// <summary> 成功Or失敗 </summary>
		[PacketParameter(Code = ParameterKey.Result, IsOptional = false)]
		public bool Result
		{
			get;
			set;
		}

		/// <summary> 既読にした件数 </summary>
		[PacketParameter(Code = ParameterKey.ReadCount, IsOptional = false)]
		public int ReadCount
		{
			get;
			set;
		}

		public SetAdminMailReadFlagAllRes()
		{
		}

		public SetAdminMailReadFlagAllRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
