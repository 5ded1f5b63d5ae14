/*
 * Response under ResponseCode.TargetMarkerAll that carries a batch of TargetMarkerEvent packets in
 * one Collection parameter, each flattened to a byte-keyed dictionary. StoreTargetMarkerEventArray
 * packs them on send and GetTargetMarkerEventArray unpacks them on receipt. Both methods report
 * exceptions through SetErrorMessage instead of throwing.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class TargetMarkerAllRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.TargetMarkerAll; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Collection, IsOptional = false )]public Dictionary< byte, object >[] Parameters { get; set; }

        public TargetMarkerAllRes() : base()
        {
        }
        public TargetMarkerAllRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }

        public void StoreTargetMarkerEventArray(TargetMarkerEvent[] packets)
        {
            try
            {
                // A null array throws before Parameters is touched. A null element throws
                // afterwards, leaving Parameters replaced but only partly filled.
                Parameters = new Dictionary<byte, object>[packets.Length];
                for (int i = 0; i < packets.Length; ++i)
                {
                    Parameters[i] = packets[i].GetPacket();
                }
            }
            catch( Exception e )
            {
                base.SetErrorMessage( e.ToString() );
            }
        }

        public TargetMarkerEvent[] GetTargetMarkerEventArray()
        {
            TargetMarkerEvent[] packets = null;
            try
            {
                // With no Parameters this line throws, so the method returns null rather than an
                // empty array. A failing element returns the array with that slot and the later
                // ones null.
                packets = new TargetMarkerEvent[ Parameters.Length ];
                for (int i = 0; i < Parameters.Length; ++i)
                {
                    packets[ i ] = new TargetMarkerEvent( Parameters[ i ] );
                }
            }
            catch( Exception e )
            {
                base.SetErrorMessage( e.ToString() );
            }
            return packets;
        }
    }
}
