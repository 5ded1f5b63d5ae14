using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 自殺リクエストレスポンスパケット
    /// </summary>
    public class KillSelfRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.KillSelf; } }

        /// <summary>
        /// リスポーンタイム
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Time, IsOptional = false)]
        public int RespawnTime { get; set; }

        /// <summary>
        /// 残り時間
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int RemainingTime { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KillSelfRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public KillSelfRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }
    }
}
