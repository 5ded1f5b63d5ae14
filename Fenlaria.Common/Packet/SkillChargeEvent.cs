/*
 * Signals skill charging by one field object, with the skill id, a Continue flag and an optional
 * target in-field id.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// スキル溜めイベント
    /// </summary>
    public class SkillChargeEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.SkillCharge; }
        }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.SkillId, IsOptional = false)]
        public int SkillId { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Boolean, IsOptional = false)]
        public bool Continue { get; set; }

        /// <summary>
        /// The target id is marked optional, while the other three parameters are required.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldTargetId, IsOptional = true)]
        public short InFieldTargetId { get; set; }

        /// <summary>
        /// Nothing is initialised here, so Continue starts false and the ids start at zero.
        /// </summary>
        public SkillChargeEvent()
            : base()
        {
        }
        public SkillChargeEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
