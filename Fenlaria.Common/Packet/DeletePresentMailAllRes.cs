/*
 * Response to deleting every mail that holds a present, carrying a success flag and the count of
 * deleted mails, both required. It has the same parameters as DeleteAdminMailAllRes and differs
 * only in its response code.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> プレゼントを持つメールを全て削除するためのレスポンス </summary>
	public class DeletePresentMailAllRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.DeletePresentMailAll; }
		}

		/// <summary> 成功Or失敗 </summary>
		[PacketParameter(Code = ParameterKey.Result, IsOptional = false)]
		public bool Result
		{
			get ;
			set ;
		}

		/// <summary> 削除件数 </summary>
		[PacketParameter(Code = ParameterKey.DeleteCount, IsOptional = false)]
		public int DeleteCount
		{
			get ;
			set ;
		}

		public DeletePresentMailAllRes()
		{
		}

		public DeletePresentMailAllRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
