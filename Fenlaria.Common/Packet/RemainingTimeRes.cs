using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// Response carrying a remaining time for ResponseCode.RemainingTime; Second is 16-bit, so the
    /// server can send at most 32767 seconds.
    /// </summary>
    public class RemainingTimeRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.RemainingTime; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Time, IsOptional = false )]public Int16 Second { get; set; }
        /// <summary>
        /// Optional on the wire, so FieldStateType reads as the enum value for zero when the key
        /// was absent.
        /// </summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Id, IsOptional = true )]public Byte _fieldStateType { get; set; }
        public FieldStateType FieldStateType{ get{ return (FieldStateType)_fieldStateType; } set{ _fieldStateType = (Byte)value; } }

        public RemainingTimeRes() : base()
        {
        }
        public RemainingTimeRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
