/*
 * Response to selecting a character deck, sent as ResponseCode.SelectCharacterDeck with the deck
 * id and a success flag. Both parameters are required and keyed by the shared Id and Result codes.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SelectCharacterDeckRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.SelectCharacterDeck; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Id, IsOptional = false )]public Int32 DeckId { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = false )]public Boolean Result { get; set; }

        public SelectCharacterDeckRes() : base()
        {
        }
        public SelectCharacterDeckRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
