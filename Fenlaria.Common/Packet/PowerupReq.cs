/*
 * Requests a powerup of one base player character, with every character identified by a 64-bit
 * UUID. The base UUID goes under the Id code and the BaitPlayerCahracterUuids array under the Src
 * code; both are required.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class PowerupReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.Powerup; } }

        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long BasePlayerCharacterUuid { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Src, IsOptional = false)]
        public long[] BaitPlayerCahracterUuids { get; set; }

        public PowerupReq()
        {
        }

        public PowerupReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
