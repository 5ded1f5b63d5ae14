using System.Collections.Generic;
using Garnorex.Photon.Packet;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// Webストア受領リクエスト。
    /// </summary>
    public class ReceiveWebStoreReq : PacketBase
    {
        /// <summary>
        /// Message code 192; the response uses the same code to pair them.
        /// </summary>
        public override byte Code { get { return (byte)192; } }

        public ReceiveWebStoreReq() : base()
        {
        }

        public ReceiveWebStoreReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
