/*
 * Carries one required text value back as the Admin response. Code selects the response type, and
 * each property tagged with a PacketParameter key forms part of the payload.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class AdminRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.Admin; } }


        /// <summary>
        /// Key 10, the same key the echo packets use.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Text, IsOptional = false)]
        public String Text { get; set; }


        public AdminRes() { }
        /// <summary>
        /// Wraps a received parameter dictionary by handing it to the PacketBase constructor. The
        /// constructor body itself sets nothing.
        /// </summary>
        public AdminRes(Dictionary<byte, object> parameters) : base(parameters) { }
    }
}
