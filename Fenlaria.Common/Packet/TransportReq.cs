/*
 * Requests transport for the object with the given short in-field id. That id is the only
 * parameter, sent as required under InFieldId with the Transport request code.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class TransportReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.Transport; } }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        public TransportReq()
        {
        }

        public TransportReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

    }

}
