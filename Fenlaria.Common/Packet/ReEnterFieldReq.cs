/*
 * Asks to re-enter a field. The request has no parameters, so the ReEnterField request code is its
 * whole content.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class ReEnterFieldReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.ReEnterField; } }

        public ReEnterFieldReq()
        {
        }

        public ReEnterFieldReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
