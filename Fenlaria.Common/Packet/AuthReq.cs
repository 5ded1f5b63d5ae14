/*
 * Defines the authentication request, sent under the Auth request code. Platform, market and
 * language travel as raw bytes in the underscore-named properties, which carry the packet
 * parameter attributes. The enum-typed properties beside them only cast to and from those bytes,
 * so each value stays a single byte in the packet. The auth type stays a plain byte and the token
 * a string, and every parameter is marked required.
 */
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 認証要求
    /// </summary>
    public class AuthReq : PacketBase
    {
        /// <summary>
        /// 認証要求オペコード
        /// </summary>
        public override byte Code { get { return (byte)RequestCode.Auth; } }

        #region Params

        /// <summary>
        /// プラットフォーム
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Platform, IsOptional = false)]
        public byte _platformType { get; set; }
        /// <summary>
        /// Any byte read back is cast as is, so a value that names no defined PlatformType member
        /// still comes through unchanged.
        /// </summary>
        public PlatformType PlatformType { get { return (PlatformType)_platformType; } set { _platformType = (byte)value; } }

        /// <summary>
        /// マーケット
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Market, IsOptional = false)]
        public byte _marketType { get; set; }
        /// <summary>
        /// Follows the same byte-backed pattern as PlatformType: set writes the byte that the
        /// attributed property sends.
        /// </summary>
        public MarketType MarketType { get { return (MarketType)_marketType; } set { _marketType = (byte)value; } }

        /// <summary>
        /// 言語設定
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Language, IsOptional = false)]
        public byte _language { get; set; }
        /// <summary>
        /// Get casts the stored byte to Language without a range check, and set keeps only the byte
        /// cast.
        /// </summary>
        public Language Language { get { return (Language)_language; } set { _language = (byte)value; } }

        /// <summary>
        /// 認証種別
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Auth, IsOptional = false)]
        public byte AuthType { get; set; }

        /// <summary>
        /// 認証トークン
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Token, IsOptional = false)]
        public string Token { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AuthReq()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        public AuthReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
