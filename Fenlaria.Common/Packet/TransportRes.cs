/*
 * Response under ResponseCode.Transport with an in-field id, a success flag and a nested
 * CharacterDeckRes. The nested packet is stored as the single element of the Collection array, so
 * StoreCharacterDeckRes and GetCharacterDeckRes must be used as a pair.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class TransportRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.Transport; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.InFieldId, IsOptional = false )]public Int16 InFieldId { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = false )]public Boolean Result { get; set; }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Collection, IsOptional = false )]public Dictionary< byte, object >[] Parameters { get; set; }

        public TransportRes() : base()
        {
        }
        public TransportRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }

        public void StoreCharacterDeckRes( CharacterDeckRes packet )
        {
            try
            {
                // Always a one-element array that replaces any earlier contents. A null packet
                // throws after the array is assigned, which leaves element 0 null.
                Parameters	= new Dictionary<byte, object>[1];
                Parameters[0]	= packet.GetPacket();
            }
            catch( Exception e )
            {
                base.SetErrorMessage( e.ToString() );
            }
        }

        public CharacterDeckRes GetCharacterDeckRes()
        {
            CharacterDeckRes packets = null;
            try
            {
                // Only element 0 is read. A null or empty array throws, the error is recorded, and
                // null is returned.
                packets = new CharacterDeckRes( Parameters[ 0 ] );
            }
            catch( Exception e )
            {
                base.SetErrorMessage( e.ToString() );
            }
            return packets;
        }
    }
}
