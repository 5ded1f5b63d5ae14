/*
 * Asks for all player characters. The request has no parameters of its own, only the
 * PlayerCharacterAll request code, so both constructors add nothing beyond the base.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class PlayerCharacterAllReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.PlayerCharacterAll; } }

        public PlayerCharacterAllReq()
        {
        }

        public PlayerCharacterAllReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

    }

}
