/*
 * Asks for all player items. The packet has no parameters, so the PlayerItemAll request code alone
 * says what is wanted.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class PlayerItemAllReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.PlayerItemAll; } }

        public PlayerItemAllReq()
        {
        }

        public PlayerItemAllReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
