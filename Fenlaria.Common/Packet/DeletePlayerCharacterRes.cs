/*
 * Response to deleting one of the player's own characters, sent as ResponseCode.DeleteOwnCharacter
 * with a success flag and the character's 64-bit uuid, both marked required.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class DeletePlayerCharacterRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.DeleteOwnCharacter; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = false )]public Boolean Result { get; set; }
        /// <summary>
        /// The uuid travels under the shared Id key.
        /// </summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Id, IsOptional = false )]public Int64 PlayerCharacterUuid { get; set; }

        public DeletePlayerCharacterRes() : base()
        {
        }
        public DeletePlayerCharacterRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
