/*
 * Response to deleting one admin mail, returning the mail's index in the list and a success flag,
 * both tagged as required parameters under the Index and Result keys. Code identifies it by the
 * DeleteAdminMail response code.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> 運営メール削除のレスポンス </summary>
	public class DeleteAdminMailRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.DeleteAdminMail; }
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

		public DeleteAdminMailRes()
		{
		}

		public DeleteAdminMailRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
