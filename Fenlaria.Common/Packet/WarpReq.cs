/*
 * Warp request carrying one required Int16 in-field id. GetOperationResponse gives the matching
 * WarpRes.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class WarpReq  : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.Warp; } }
        
        
        /// <summary>
        /// Key 11 is also used for BattleFieldId in EnterFieldReq.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public Int16 InFieldId { get; set; }

        
        public WarpReq() { }
        public WarpReq(Dictionary<byte, object> parameters) : base(parameters) { }

        /// <summary>
        /// Returns a new WarpRes with all properties at their defaults; unlike EchoReq, nothing
        /// from the request is copied.
        /// </summary>
        public WarpRes GetOperationResponse()
        {
            return new WarpRes();
        }
    }
}
