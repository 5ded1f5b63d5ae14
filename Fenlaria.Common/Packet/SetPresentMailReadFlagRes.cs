/*
 * Response to changing one present mail's read state, returning its list index and the read flag
 * under the Index and ReadFlag keys. Its parameters match SetAdminMailReadFlagRes, and only the
 * SetPresentMailReadFlag response code separates the two.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> プレゼントメールを既読に変更するためのレスポンス </summary>
	public class SetPresentMailReadFlagRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.SetPresentMailReadFlag; }
		}

		/// <summary> 添付したメールのインデックス（リスト内の位置） </summary>
		[PacketParameter(Code = ParameterKey.Index, IsOptional = false)]
		public int Index
		{
			get ;
			set ;
		}

		/// <summary> true:既読、false:未読 </summary>
		[PacketParameter(Code = ParameterKey.ReadFlag, IsOptional = false)]
		public bool ReadFlag
		{
			get ;
			set ;
		}

		public SetPresentMailReadFlagRes()
		{
		}

		public SetPresentMailReadFlagRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
