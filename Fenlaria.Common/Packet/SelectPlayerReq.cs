/*
 * Selects one player by 64-bit id, sent as the required Id parameter under the SelectPlayer
 * request code, and nothing else is sent. The id uses the same long type and Id code as
 * RetainPlayerReq.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SelectPlayerReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.SelectPlayer; } }

        /// <summary>
        /// プレイヤーID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long PlayerId { get; set; }

        public SelectPlayerReq()
        {
        }

        public SelectPlayerReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

    }

}
