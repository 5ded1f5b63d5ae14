/*
 * Response to deleting one present mail, returning the mail's list index and a success flag under
 * the Index and Result keys. Its parameters match DeleteAdminMailRes; only the DeletePresentMail
 * response code tells the two apart.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> プレゼントを持つメールを削除するためのレスポンス </summary>
	public class DeletePresentMailRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.DeletePresentMail; }
		}

		/// <summary> 添付したメールのインデックス（リスト内の位置） </summary>
		[PacketParameter(Code = ParameterKey.Index, IsOptional = false)]
		public int Index
		{
			get ;
			set ;
		}

		/// <summary> 成功Or失敗 </summary>
		[PacketParameter(Code = ParameterKey.Result, IsOptional = false)]
		public bool Result
		{
			get ;
			set ;
		}

		public DeletePresentMailRes()
		{
		}

		public DeletePresentMailRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
