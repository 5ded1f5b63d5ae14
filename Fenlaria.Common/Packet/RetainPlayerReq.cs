/*
 * Asks to retain one player, named by the 64-bit player id in the required Id parameter, under the
 * RetainPlayer request code. No other field is sent.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class RetainPlayerReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.RetainPlayer; } }

        /// <summary>
        /// プレイヤーID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long PlayerId { get; set; }

        public RetainPlayerReq()
        {
        }

        public RetainPlayerReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
