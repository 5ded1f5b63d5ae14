/*
 * Response to an authentication request, sent under ResponseCode.Auth. The result enum travels as
 * its byte value through the attributed _authResult property, and AuthResult gives the typed view
 * of it.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 認証結果送信
    /// </summary>
    public class AuthRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.Auth; } }
        /// <summary>
        /// 認証結果
        /// </summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = false )]public Byte _authResult { get; set; }
        /// <summary>
        /// Casts both ways without checks, so a byte with no matching AuthResult member reads back
        /// as an unnamed enum value.
        /// </summary>
        public AuthResult AuthResult{ get{ return (AuthResult)_authResult; } set{ _authResult = (Byte)value; } }
        /// <summary>
        /// ランダム文字列(Hmac用)
        /// </summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Text, IsOptional = false )]public String Seed { get; set; }

        public AuthRes() : base()
        {
        }
        public AuthRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
