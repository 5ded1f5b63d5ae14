/*
 * Asks for the server status. The request defines no parameters, so the ServerStatus request code
 * alone carries its meaning.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class ServerStatusReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.ServerStatus; } }

        public ServerStatusReq()
        {
        }

        public ServerStatusReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

    }

}
