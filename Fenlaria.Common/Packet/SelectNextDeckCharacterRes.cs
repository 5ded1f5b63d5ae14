/*
 * Response under ResponseCode.SelectCharacter to choosing the next character from a deck. It
 * returns the chosen index, an Int16 in-field id and a success flag, all required.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SelectNextDeckCharacterRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.SelectCharacter; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Number, IsOptional = false )]public Int32 Index { get; set; }
        /// <summary>
        /// Int16 limits in-field ids to the range -32768 through 32767, the same width the other
        /// InFieldId parameters here use.
        /// </summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.InFieldId, IsOptional = false )]public Int16 InFieldId { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = false )]public Boolean Result { get; set; }

        public SelectNextDeckCharacterRes() : base()
        {
        }
        public SelectNextDeckCharacterRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
