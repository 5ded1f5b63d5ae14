/*
 * Lobby list response: a required array of nested dictionaries, each a packed
 * LobbyListPacketParameter. SetLobbyListParams packs a list in order, and GetLobbyListPackets
 * unpacks it into a new array, giving an empty array when nothing is stored.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class LobbyListRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.LobbyList; } }

        /// <summary>
        /// Uses key 12, the same key LobbyNumRes uses for Num.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }


        public LobbyListRes() { }
        public LobbyListRes(Dictionary<byte, object> parameters) : base(parameters) { }

        public void SetLobbyListParams(IList<LobbyListPacketParameter> list)
        {
            // A new array sized to the list replaces the old one. An empty list sends an empty
            // array, and a null list throws on Count.
            Parameters = new Dictionary<byte,object>[list.Count];

            for(int i =0;i<list.Count;i++)
            {
                Parameters[i] = list[i].GetPacket();
            }

        }

        public LobbyListPacketParameter[] GetLobbyListPackets()
        {
            // Null returns an empty array instead of null.
            if (Parameters == null)
                return new LobbyListPacketParameter[0];
            var lobbyListPackets = new LobbyListPacketParameter[Parameters.Length];
            for(int i=0 ; i<Parameters.Length ; i++)
            {
                lobbyListPackets[i] = new LobbyListPacketParameter(Parameters[i]);
            }
            return lobbyListPackets;
        }
        
    } 
}
