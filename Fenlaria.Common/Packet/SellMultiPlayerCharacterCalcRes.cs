/*
 * Result of pricing a sale of several player characters: a success flag, the IDs of the characters
 * asked about, current money, the sale price and an add-on charge. Its parameters and keys match
 * SellMultiPlayerCharacterRes, so the two differ only in response code.
 */
using System.Collections.Generic;
using Fenlaria.Common.Packet;
using Garnorex.Photon;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
	/// <summary> 複数キャラクター売却計算のレスポンス </summary>
	public class SellMultiPlayerCharacterCalcRes : PacketBase
	{
		public override byte Code
		{
			get { return (byte)ResponseCode.SellMultiPlayerCharacterCalc; }
		}

		/// <summary> 成功Or失敗 </summary>
		[PacketParameter(Code = ParameterKey.Result, IsOptional = false)]
		public bool Result
		{
			get;
			set;
		}

		/// <summary> 指定したプレイヤーキャラクターのIDリスト </summary>
		[PacketParameter(Code = ParameterKey.PlayerCharacterUuids, IsOptional = false)]
		public long[] PlayerCharacterUuids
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

		/// <summary> 売却額 </summary>
		[PacketParameter(Code = ParameterKey.SoldPrice, IsOptional = false)]
		public int SoldPrice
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

		public SellMultiPlayerCharacterCalcRes()
		{
		}

		public SellMultiPlayerCharacterCalcRes(Dictionary<byte, object> parameters)
			: base(parameters)
		{
		}
	}
}
