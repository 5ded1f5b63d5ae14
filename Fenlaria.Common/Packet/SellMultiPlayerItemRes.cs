using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// アイテムの複数売却Photonゲームレスポンスパケット
    /// </summary>
    public class SellMultiPlayerItemRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.SellMultiPlayerItem; } }

        /// <summary>
        /// 成否
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public bool Result { get; set; }

        /// <summary>
        /// インデックス
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public int[] Index { get; set; }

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
        public SellMultiPlayerItemRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public SellMultiPlayerItemRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }
    }
}
