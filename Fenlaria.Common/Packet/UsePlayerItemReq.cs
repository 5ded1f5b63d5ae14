/*
 * Uses a player item chosen by an int index. The index is sent as the required parameter under the
 * generic Id code rather than Number, and nothing else is sent.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class UsePlayerItemReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.UsePlayerItem; } }

        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int Index { get; set; }

        public UsePlayerItemReq()
        {
        }

        public UsePlayerItemReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
