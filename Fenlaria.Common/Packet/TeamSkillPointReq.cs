/*
 * Team skill point request with no tagged properties; the request code alone identifies it.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class TeamSkillPointReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.TeamSkillPoint; } }

        
        public TeamSkillPointReq() { }
        public TeamSkillPointReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }

}
