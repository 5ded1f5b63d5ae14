using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// パワーアップ計算レスポンスパケット
    /// </summary>
    public class PowerupCalcRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.PowerupCalc; } }

        /// <summary>
        /// 消費経験値数
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Exp, IsOptional = false)]
        public int Exp { get; set; }

        /// <summary>
        /// 消費金額
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Money, IsOptional = false)]
        public int Money { get; set; }

        /// <summary>
        /// アイテム売却額
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Price, IsOptional = false)]
        public int Price { get; set; }

        /// <summary>
        /// 超過分
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int AddOnCharge { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PowerupCalcRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public PowerupCalcRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }
    }
}
