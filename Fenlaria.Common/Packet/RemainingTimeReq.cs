using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// Asks for the remaining time of a field.
    /// </summary>
    public class RemainingTimeReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.RemainingTime; } }

        /// <summary>
        /// Key 70 is also used for BattleFieldId in EnterFieldRes and AreaId in EntrantRes.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.FieldId, IsOptional = false)]
        public Int32 FieldId { get; set; }

        public RemainingTimeReq() { }
        public RemainingTimeReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
}
