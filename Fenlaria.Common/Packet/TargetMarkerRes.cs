/*
 * Response under ResponseCode.TargetMarker carrying only a required success flag under the Result
 * key.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class TargetMarkerRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.TargetMarker; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = false )]public Boolean Result { get; set; }

        public TargetMarkerRes() : base()
        {
        }
        public TargetMarkerRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
