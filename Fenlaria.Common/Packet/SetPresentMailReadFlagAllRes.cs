/*
 * Response to marking every present mail as read, carrying only a success flag. Unlike
 * SetAdminMailReadFlagAllRes, it has no count of mails changed.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> 全てのプレゼントメールを既読にするためのレスポンス </summary>
	public class SetPresentMailReadFlagAllRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.SetPresentMailReadFlagAll; }
		}

		/// <summary> 成功Or失敗 </summary>
		[PacketParameter(Code = ParameterKey.Result, IsOptional = false)]
		public bool Result
		{
			get ;
			set ;
		}

		public SetPresentMailReadFlagAllRes()
		{
		}

		public SetPresentMailReadFlagAllRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
