using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// Request with no parameters for the player's item box.
    /// </summary>
    public class PlayerItemBoxReq : PacketBase
    {
        /// <summary>
        /// Operation code 152 alone identifies this request.
        /// </summary>
        public override byte Code { get { return 152; } }

        public PlayerItemBoxReq()
        {
        }

        public PlayerItemBoxReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
