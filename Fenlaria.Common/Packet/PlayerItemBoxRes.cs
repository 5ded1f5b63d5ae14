using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// アイテム所持数Photonゲームレスポンスパケット
    /// </summary>
    public class PlayerItemBoxRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.PlayerItemBox; } }

        /// <summary>
        /// 保持限界
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Capacity, IsOptional = false)]
        public int Capacity { get; set; }

        /// <summary>
        /// 現在個数
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public int Count { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlayerItemBoxRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public PlayerItemBoxRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }
    }
}
