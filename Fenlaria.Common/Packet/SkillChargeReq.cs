/*
 * Skill charge request: the skill id, a required continue flag and an optional target id.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SkillChargeReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.SkillCharge; } }


        [PacketParameter(Code = ParameterKey.Ability, IsOptional = false)]
        public Int32 SkillId { get; set; }

        /// <summary>
        /// Required Boolean here, while EnterFieldReq sends an optional nullable Boolean under the
        /// same Continue key.
        /// </summary>
        [PacketParameter(Code = ParameterKey.Continue, IsOptional = false)]
        public Boolean Continue { get; set; } 
        
        /// <summary>
        /// かざし Target
        /// </summary>
        [PacketParameter(Code = ParameterKey.InFieldTargetId, IsOptional = true)]
        public Int16 InFieldTargetId { get; set; }

        public SkillChargeReq() { }
        public SkillChargeReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }

}
