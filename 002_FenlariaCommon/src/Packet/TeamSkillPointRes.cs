using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// Team skill points per side; each is a byte, so values run from 0 to 255.
    /// </summary>
    public class TeamSkillPointRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)OperationCode.TeamSkillPoint; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.RedPoint, IsOptional = false )]public Byte RedPoint { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.BluePoint, IsOptional = false )]public Byte BluePoint { get; set; }

        public TeamSkillPointRes() : base()
        {
        }
        public TeamSkillPointRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
