using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// アイテム売却Photonゲームレスポンスパケット
    /// </summary>
    public class SellPlayerItemRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.SellPlayerItem; } }

        /// <summary>
        /// 成否
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public bool Result { get; set; }

        /// <summary>
        /// アイテムマスタID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int ItemMasterId { get; set; }

        /// <summary>
        /// 個数
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int Stack { get; set; }

        /// <summary>
        /// お金枚数
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Money, IsOptional = false)]
        public int Money { get; set; }

        /// <summary>
        /// 売却額
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Price, IsOptional = false)]
        public int SoldPrice { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SellPlayerItemRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public SellPlayerItemRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }
    }
}
