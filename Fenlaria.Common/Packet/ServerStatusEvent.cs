/*
 * Reports a server's id, name and status in one packet; the dictionary constructor passes received
 * parameters to the base class.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class ServerStatusEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.ServerStatus; }
        }

        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int Id { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Name, IsOptional = false)]
        public string Name { get; set; }

        /// <summary>
        /// Unlike the byte-backed enum wrappers in the other packets, this property is typed as
        /// ServerStatus itself, and this class does no byte conversion.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Status, IsOptional = false)]
        public ServerStatus ServerStatus { get; set; }

        public ServerStatusEvent()
            : base()
        {
        }
        public ServerStatusEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
