/*
 * Asks for the player character box using only the PlayerCharacterBox request code. It defines no
 * parameters, so the packet holds nothing beyond what the base class adds.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class PlayerCharacterBoxReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.PlayerCharacterBox; } }

        public PlayerCharacterBoxReq()
        {
        }

        public PlayerCharacterBoxReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

    }

}
