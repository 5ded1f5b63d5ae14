/*
 * Lobby count response with a single required integer. It carries no nested data, so beyond Code
 * the two constructors are its only members.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class LobbyNumRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.LobbyNum; } }

        /// <summary>
        /// Key 12, matching the list key in LobbyListRes.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public Int32 Num { get; set; }


        public LobbyNumRes() { }
        public LobbyNumRes(Dictionary<byte, object> parameters) : base(parameters) { }
    } 
}
