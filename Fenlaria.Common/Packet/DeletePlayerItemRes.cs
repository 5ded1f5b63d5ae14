/*
 * Response to deleting an item the player owns, carrying a success flag under the Result key and
 * the item's index under the Index key, both required. Construction from a parameter dictionary is
 * delegated to PacketBase.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> プレイヤーの所持アイテム削除のレスポンス </summary>
	public class DeletePlayerItemRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.DeletePlayerItem; }
		}

		/// <summary> 成功Or失敗 </summary>
		[PacketParameter(Code = ParameterKey.Result, IsOptional = false)]
		public bool Result
		{
			get ;
			set ;
		}

		/// <summary> アイテムのインデックス（適当） </summary>
		[PacketParameter(Code = ParameterKey.Index, IsOptional = false)]
		public int Index
		{
			get ;
			set ;
		}

		public DeletePlayerItemRes()
		{
		}

		public DeletePlayerItemRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
			
		}
	}
}
