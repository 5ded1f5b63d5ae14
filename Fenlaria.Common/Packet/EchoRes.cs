/*
 * Echo response with one required text value. It is filled either by EchoReq.GetOperationResponse
 * or from a received parameter dictionary through the second constructor.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class EchoRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.Echo; } }


        /// <summary>
        /// Key 10, matching EchoReq.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Text, IsOptional = false)]
        public String Text { get; set; }


        public EchoRes() { }
        public EchoRes(Dictionary<byte, object> parameters) : base(parameters) { }
    }
}
