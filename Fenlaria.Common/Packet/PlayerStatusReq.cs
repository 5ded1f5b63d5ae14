/*
 * Requests status for the object with a given short in-field id. The id is sent as the required
 * InFieldId parameter under the PlayerStatus request code, and no other value is sent.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class PlayerStatusReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.PlayerStatus; } }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        public PlayerStatusReq()
        {
        }

        public PlayerStatusReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
