/*
 * Requests a matching action whose kind is given by MatchingRequestType. The battle field id is
 * marked optional, unlike the type, so a request may leave it out.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class MatchingReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.Matching; } }

        /// <summary>
        /// マッチングリクエスト種別
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public byte _matchingRequestType { get; set; }
        /// <summary>
        /// Wraps the byte parameter as the enum. Set stores the byte cast, and get casts any
        /// received byte back without checking that it names a defined member.
        /// </summary>
        public MatchingRequestType MatchingRequestType { get { return (MatchingRequestType)_matchingRequestType; } set { _matchingRequestType = (byte)value; } }

        /// <summary>
        /// 戦場ID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = true)]
        public int BattleFieldId { get; set; }

        public MatchingReq()
        {
        }

        public MatchingReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
