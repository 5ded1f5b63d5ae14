/*
 * Response describing the player's character storage under ResponseCode.PlayerCharacterStorage,
 * giving its capacity and a count, both as required Int32 values.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class PlayerCharacterBoxRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.PlayerCharacterStorage; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Capacity, IsOptional = false )]public Int32 Capacity { get; set; }
        /// <summary>
        /// Count is sent under the Result key, so a receiver must read that key to get it.
        /// </summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = false )]public Int32 Count { get; set; }

        public PlayerCharacterBoxRes() : base()
        {
        }
        public PlayerCharacterBoxRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
