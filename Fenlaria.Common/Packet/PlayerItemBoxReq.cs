/*
 * Asks for the player item box with no parameters. Only the PlayerItemBox request code sets it
 * apart from PlayerItemAllReq.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class PlayerItemBoxReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.PlayerItemBox; } }

        public PlayerItemBoxReq()
        {
        }

        public PlayerItemBoxReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
