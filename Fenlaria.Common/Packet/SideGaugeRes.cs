/*
 * Response under ResponseCode.SideGauge giving each team's gauge as a remaining amount and a
 * total, all as required Int32 values.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SideGaugeRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.SideGauge; } }
        /// <summary>
        /// Each value has its own parameter code, so the red and blue pairs can be read
        /// independently. Nothing here keeps the remaining amount within the total.
        /// </summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.RedRemain, IsOptional = false )]public Int32 RedRemain { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.RedTotal, IsOptional = false )]public Int32 RedTotal { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.BlueRemain, IsOptional = false )]public Int32 BlueRemain { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.BlueTotal, IsOptional = false )]public Int32 BlueTotal { get; set; }

        public SideGaugeRes() : base()
        {
        }
        public SideGaugeRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
