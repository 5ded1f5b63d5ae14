using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// サイドゲージ操作要求
    /// </summary>
    public class SideGaugeReq : PacketBase
    {
        /// <summary>
        /// サイドゲージ要求オペコード
        /// </summary>
        public override byte Code { get { return (byte)RequestCode.SideGauge; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SideGaugeReq()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        public SideGaugeReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
