/*
 * Response for adding a powerup slot, carrying the outcome and the resulting slot count. The
 * outcome is stored as a tagged byte and is read or written through a typed enum property. Both
 * parameters are marked required.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> パワーアップスロット追加のレスポンス </summary>
	public class AddPowerupSlotRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.AddPowerupSlot; }
		}

		/// <summary> パワーアップスロット追加成功Or失敗 </summary>
		public AddPowerupSlotResult AddPowerupSlotResult
		{
			get { return (AddPowerupSlotResult)_addPowerupSlotResult; }
			set { _addPowerupSlotResult = (byte)value; }
		}

		[PacketParameter(Code = ParameterKey.AddPowerupSlotResult, IsOptional = false)]
		public byte _addPowerupSlotResult
		{
			get ;
			set ;
		}


		#region パワーアップスロット追加成功時のパラメーター

		/// <summary> パワーアップのスロット数 </summary>
		[PacketParameter(Code = ParameterKey.SlotNum, IsOptional = false)]
		public int SlotNum
		{
			get ;
			set ;
		}

		#endregion

		public AddPowerupSlotRes()
		{
		}

		public AddPowerupSlotRes(Dictionary<byte, Object> parameters)
			: base(parameters)
		{

		}
	}
}
