/*
 * Response under ResponseCode.TeamSkillPoint giving the red and blue teams' skill points, each a
 * required Byte under its own team-specific code, so each value is limited to 0 through 255.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class TeamSkillPointRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.TeamSkillPoint; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.RedTeamSkillPoint, IsOptional = false )]public Byte RedPoint { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.BlueTeamSkillPoint, IsOptional = false )]public Byte BluePoint { get; set; }

        public TeamSkillPointRes() : base()
        {
        }
        public TeamSkillPointRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
