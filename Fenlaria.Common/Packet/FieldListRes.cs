/*
 * Response listing fields, sent as ResponseCode.FieldList, with each FieldListPacketParameter
 * flattened to a byte-keyed dictionary in FieldListPackets. Senders call SetFieldListParams, and
 * receivers call GetFieldListPackets to rebuild the objects in the same order.
 */
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class FieldListRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.FieldList; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Number, IsOptional = false )]public Dictionary< byte, object >[] FieldListPackets { get; set; }

        public FieldListRes() : base()
        {
        }
        public FieldListRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
        /// <summary>
        /// Replaces any earlier array. An empty list gives an empty array, and a null list throws
        /// on Count.
        /// </summary>
        public void SetFieldListParams (IList<FieldListPacketParameter> list){
            FieldListPackets = new Dictionary<byte, object>[list.Count];
            for (int i = 0; i < list.Count; i++){
                FieldListPackets[i] = list[i].GetPacket();
            }
        }

        public FieldListPacketParameter[] GetFieldListPackets (){
            // A packet without the array yields an empty result rather than null, so callers can
            // iterate without a null check.
            if (FieldListPackets == null){
                return new FieldListPacketParameter[0];
            }
            FieldListPacketParameter[] param = new FieldListPacketParameter[FieldListPackets.Length];
            for (int i = 0 ; i < FieldListPackets.Length ; i++){
                param[i] = new FieldListPacketParameter(FieldListPackets[i]);
            }
            return param;
        }

    }
}
