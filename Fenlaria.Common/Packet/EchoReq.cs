/*
 * Echo request holding one required text value. GetOperationResponse builds the matching EchoRes
 * by copying that text, so the reply carries the same string reference the request held.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class EchoReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.Echo; } }

        [PacketParameter(Code = (byte)ParameterCode.Text, IsOptional = false)]
        public String Text { get; set; }

        public EchoReq() { }
        public EchoReq(Dictionary<byte, object> parameters) : base(parameters) { }

        public EchoRes GetOperationResponse()
        {
            return new EchoRes() { Text = this.Text };
        }
    }
}
