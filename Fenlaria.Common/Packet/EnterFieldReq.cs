/*
 * Request to enter a battle field, with an optional field id and an optional audience flag.
 * GetOperationResponse returns a fresh EnterFieldRes with every property at its default and copies
 * nothing from the request.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class EnterFieldReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.EnterField; } }


        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = true)]
        public Int32 BattleFieldId { get; set; }
        
        /// <summary>
        /// Nullable, so leaving the flag out stays distinct from false. EnterFieldRes uses the same
        /// key and the same nullable type.
        /// </summary>
        [PacketParameter(Code = ParameterKey.Continue, IsOptional = true)]
        public Boolean? IsAudiences { get; set; }

        public EnterFieldReq() { }
        public EnterFieldReq(Dictionary<byte, object> parameters) : base(parameters) { }

        public EnterFieldRes GetOperationResponse()
        {
            return new EnterFieldRes();
        }
    }
}
