/*
 * Reports experience gained by pairing a source in-field id with an amount; HitEvent nests this
 * packet as a dictionary through StoreExpEvent and GetExpEvent.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 経験値入手通知
    /// </summary>
    public class ExpEvent : PacketBase
    {

        public override byte Code
        {
            get { return (byte)EventCode.Exp; }
        }

        /// <summary>
        /// The property name differs from its parameter code: the wire key is InFieldId.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldSourceId { get; set; }

        /// <summary>
        /// 経験値
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Exp, IsOptional = false)]
        public int Exp { get; set; }

        public ExpEvent()
            : base()
        {
        }
        public ExpEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
