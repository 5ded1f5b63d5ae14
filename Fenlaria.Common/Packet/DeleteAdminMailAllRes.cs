/*
 * Response to deleting all admin mails, carrying a success flag and the number of mails removed,
 * both marked as required parameters. The dictionary constructor hands received parameters to
 * PacketBase.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> 全ての運営メール削除のレスポンス </summary>
	public class DeleteAdminMailAllRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.DeleteAdminMailAll; }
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

		public DeleteAdminMailAllRes()
		{
		}

		public DeleteAdminMailAllRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
