/*
 * Response under ResponseCode.RetainPlayer describing one player: a 64-bit id, a name, a 64-bit
 * play time and a character master id, each required. The four values use the shared Id, Name,
 * Time and Number keys. Each key appears only once here, so a new field cannot reuse any of them.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class RetainPlayerRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.RetainPlayer; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Id, IsOptional = false )]public Int64 PlayerId { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Name, IsOptional = false )]public String Name { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Time, IsOptional = false )]public Int64 PlayTime { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Number, IsOptional = false )]public Int32 CharacterMasterId { get; set; }

        public RetainPlayerRes() : base()
        {
        }
        public RetainPlayerRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
