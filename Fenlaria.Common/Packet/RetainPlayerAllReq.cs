/*
 * Asks to retain all players. It has no parameters, so only the RetainPlayerAll request code is
 * sent with it.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class RetainPlayerAllReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.RetainPlayerAll; } }

        public RetainPlayerAllReq()
        {
        }

        public RetainPlayerAllReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
