/*
 * Announces that the object with the given in-field id has left the field; the parameterless
 * constructor builds it for sending, and the dictionary constructor hands received parameters to
 * the base class.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class ExitFieldEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.ExitField; }
        }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        public ExitFieldEvent()
            : base()
        {
        }

        public ExitFieldEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
