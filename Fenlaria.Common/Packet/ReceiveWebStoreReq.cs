/*
 * Defines the web store receive request packet. It declares no parameter properties, so the packet
 * consists only of its ReceiveWebStore request code.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// Webストア受領リクエスト。
    /// </summary>
    public class ReceiveWebStoreReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.ReceiveWebStore; } }

        public ReceiveWebStoreReq() : base()
        {
        }

        public ReceiveWebStoreReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
