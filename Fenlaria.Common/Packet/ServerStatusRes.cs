/*
 * Response under ResponseCode.ServerStatus that ships a list of ServerStatusPacketParameter
 * objects as one Collection parameter, with each object flattened to an int-keyed dictionary.
 * SetServerStatusParams fills the array on the sending side, and GetServerStatusPackets rebuilds
 * the objects in order on receipt.
 */
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class ServerStatusRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.ServerStatus; } }
        /// <summary>
        /// Keys here are int, not byte as in the other collection packets, so the element type must
        /// match what ServerStatusPacketParameter.GetPacket returns.
        /// </summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Collection, IsOptional = false )]public Dictionary< int, object >[] Parameters { get; set; }

        public ServerStatusRes() : base()
        {
        }
        public ServerStatusRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
        public void SetServerStatusParams (IList<ServerStatusPacketParameter> serverStatusParams){
            Parameters = new Dictionary<int, object>[serverStatusParams.Count];
            for (int i = 0; i < serverStatusParams.Count; i++){
                Parameters[i] = serverStatusParams[i].GetPacket();
            }
        }

        public ServerStatusPacketParameter[] GetServerStatusPackets (){
            // A missing collection gives an empty array instead of null.
            if (Parameters == null){
                return new ServerStatusPacketParameter[0];
            }
            ServerStatusPacketParameter[] param = new ServerStatusPacketParameter[Parameters.Length];
            for (int i = 0 ; i < Parameters.Length ; i++){
                param[i] = new ServerStatusPacketParameter(Parameters[i]);
            }
            return param;
        }

    }
}
