/*
 * Result of a synchro fusion cost calculation: a success flag, the player's money, the fusion
 * price and an add-on charge. Its fields match EvolutionCalcRes without the rank. Result is a
 * plain bool, whereas SynchroFusionRes reports its outcome through a byte-backed PowerupResult.
 */
using System.Collections.Generic;
using Fenlaria.Common.Packet;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> シンクロ合体計算のレスポンス </summary>
	public class SynchroFusionCalcRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.SynchroFusionCalc; }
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

		public SynchroFusionCalcRes()
		{
		}

		public SynchroFusionCalcRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
