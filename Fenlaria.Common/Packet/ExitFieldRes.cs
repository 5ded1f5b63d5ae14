/*
 * Exit-field response with no tagged properties. Only its Code identifies it, and the dictionary
 * constructor wraps a received packet the same way as the others.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class ExitFieldRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.ExitField; } }

        public ExitFieldRes() { }
        public ExitFieldRes(Dictionary<byte, object> parameters) : base(parameters) { }
    }
}
