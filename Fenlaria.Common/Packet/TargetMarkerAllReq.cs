using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// Request with no parameters for all target markers.
    /// </summary>
    public class TargetMarkerAllReq : PacketBase
    {
        /// <summary>
        /// Operation code 165 alone identifies this request.
        /// </summary>
        public override byte Code { get { return 165; } }

        public TargetMarkerAllReq()
        {
        }

        public TargetMarkerAllReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }

}
