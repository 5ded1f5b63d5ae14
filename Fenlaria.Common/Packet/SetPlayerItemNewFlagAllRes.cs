using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// プレイヤーアイテムの新規フラグをOFFにするPhotonゲームレスポンスパケット
    /// </summary>
    public class SetPlayerItemNewFlagAllRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.SetPlayerItemNewFlagAll; } }

        /// <summary>
        /// 成否
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public bool Result { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetPlayerItemNewFlagAllRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public SetPlayerItemNewFlagAllRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }
    }
}
