/*
 * Result of an evolution cost calculation: a success flag, the player's money, the fusion price,
 * an add-on charge and the evolution rank, all required parameters under their own keys. It holds
 * values only and has no conversion logic beyond the two constructors.
 */
using System.Collections.Generic;
using Fenlaria.Common.Packet;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> 進化計算のレスポンス </summary>
	public class EvolutionCalcRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.EvolutionCalc; }
		}

		/// <summary> 成功Or失敗 </summary>
		[PacketParameter(Code = ParameterKey.Result, IsOptional = false)]
		public bool Result
		{
			get;
			set;
		}

		/// <summary> 所持金 </summary>
		[PacketParameter(Code = ParameterKey.Money, IsOptional = false)]
		public int Money
		{
			get;
			set;
		}

		/// <summary> 合体料金 </summary>
		[PacketParameter(Code = ParameterKey.Price, IsOptional = false)]
		public int Price
		{
			get;
			set;
		}

		/// <summary> 追加料金 </summary>
		[PacketParameter(Code = ParameterKey.AddOnCharge, IsOptional = false)]
		public int AddOnCharge
		{
			get;
			set;
		}

		/// <summary> 進化ランク </summary>
		[PacketParameter(Code = ParameterKey.Rank, IsOptional = false)]
		public int Rank
		{
			get;
			set;
		}

		public EvolutionCalcRes()
		{
		}

		public EvolutionCalcRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
