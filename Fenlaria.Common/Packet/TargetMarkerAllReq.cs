/*
 * Asks for all target markers. No parameters are defined, so the TargetMarkerAll request code
 * alone tells the request apart.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class TargetMarkerAllReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.TargetMarkerAll; } }

        public TargetMarkerAllReq()
        {
        }

        public TargetMarkerAllReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }

}
