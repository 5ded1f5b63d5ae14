/*
 * Response to selecting a player under ResponseCode.SelectPlayer, with a required success flag and
 * the selected player's 64-bit id, the same id width that RetainPlayerRes uses.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SelectPlayerRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.SelectPlayer; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = false )]public Boolean Result { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Id, IsOptional = false )]public Int64 PlayerId { get; set; }

        public SelectPlayerRes() : base()
        {
        }
        public SelectPlayerRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
