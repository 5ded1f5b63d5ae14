/*
 * Response to clearing the new flag on all player characters. It reports only success or failure
 * as a required bool under the Result key and includes no count of cleared characters.
 */
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> 新規フラグ全解除のレスポンス </summary>
	public class SetPlayerCharacterNewFlagAllRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.SetPlayerCharacterNewFlagAll; }
		}

		/// <summary> 成功Or失敗 </summary>
		[PacketParameter(Code = ParameterKey.Result, IsOptional = false)]
		public bool Result
		{
			get;
			set;
		}

		public SetPlayerCharacterNewFlagAllRes()
		{
		}

		public SetPlayerCharacterNewFlagAllRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
