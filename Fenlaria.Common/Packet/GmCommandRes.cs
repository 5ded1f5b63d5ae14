/*
 * Response to a GM command, sent as ResponseCode.GmCommand and carrying the command's output as
 * one required text parameter. No conversion logic is added beyond the base packet's constructors.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class GmCommandRes : Garnorex.Photon.Packet.PacketBase
    {
        /// <summary>
        /// オペレーションコード
        /// </summary>
        public override byte Code{ get{ return (byte)ResponseCode.GmCommand; } }
        /// <summary>
        /// 結果テキスト
        /// </summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Text, IsOptional = false )]public String Text { get; set; }

        public GmCommandRes() : base()
        {
        }
        public GmCommandRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
