/*
 * Response under ResponseCode.SetSymbolPlayerCharacter that reports whether the symbol character
 * was set and echoes its 64-bit uuid. Both values are required and keyed by the shared Result and
 * Id codes.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SetSymbolPlayerCharacterRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.SetSymbolPlayerCharacter; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = false )]public Boolean Result { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Id, IsOptional = false )]public Int64 SymbolPlayerCharacterUuid { get; set; }

        public SetSymbolPlayerCharacterRes() : base()
        {
        }
        public SetSymbolPlayerCharacterRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
