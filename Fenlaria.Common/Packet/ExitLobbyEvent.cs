/*
 * Same shape as the field exit event but sent under the ExitLobby event code, carrying only the
 * in-field id of the leaving object; received parameters go straight to the base constructor.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class ExitLobbyEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.ExitLobby; }
        }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        public ExitLobbyEvent()
            : base()
        {
        }
        public ExitLobbyEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
