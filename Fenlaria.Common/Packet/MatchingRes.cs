/*
 * Response to a matching request under ResponseCode.Matching, echoing the request type and giving
 * the result. Both enums are carried as bytes through attributed backing properties, and their
 * typed views use unchecked casts.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// マッチング要求結果送信
    /// </summary>
    public class MatchingRes : Garnorex.Photon.Packet.PacketBase
    {
        public override byte Code{ get{ return (byte)ResponseCode.Matching; } }
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Type, IsOptional = false )]public Byte _matchingRequestType { get; set; }
        public MatchingRequestType MatchingRequestType{ get{ return (MatchingRequestType)_matchingRequestType; } set{ _matchingRequestType = (Byte)value; } }
        /// <summary>
        /// Only the result is optional, so a response may carry the request type alone; the typed
        /// view then reads whatever _matchingResult holds.
        /// </summary>
        [Garnorex.Photon.Packet.PacketParameter( Code = (byte)ParameterCode.Result, IsOptional = true )]public Byte _matchingResult { get; set; }
        public MatchingResult MatchingResult{ get{ return (MatchingResult)_matchingResult; } set{ _matchingResult = (Byte)value; } }

        public MatchingRes() : base()
        {
        }
        public MatchingRes( Dictionary< byte, object > parameters ) : base( parameters )
        {
        }
    }
}
