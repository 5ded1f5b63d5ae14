/*
 * Response to saving a character deck under ResponseCode.SetCharacterDeck, returning the deck id
 * and a SetCharacterDeckResult. The result enum is sent as a byte through _setCharacterDeckResult,
 * and the typed view casts both ways without range checks.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SetCharacterDeckRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.SetCharacterDeck; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Id, IsOptional = false )]public Int32 DeckId { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = false )]public Byte _setCharacterDeckResult { get; set; }
        public SetCharacterDeckResult SetCharacterDeckResult{ get{ return (SetCharacterDeckResult)_setCharacterDeckResult; } set{ _setCharacterDeckResult = (Byte)value; } }

        public SetCharacterDeckRes() : base()
        {
        }
        public SetCharacterDeckRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
