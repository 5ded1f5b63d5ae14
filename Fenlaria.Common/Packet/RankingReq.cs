/*
 * Requests one ranking by id and period type. Unlike RankingListReq, it sends no start index or
 * count. The period travels as a byte under the RankPeriodType code.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class RankingReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.Ranking; } }

        /// <summary>
        /// ランキングID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.RankingType, IsOptional = false)]
        public int RankingId { get; set; }

        /// <summary>
        /// 期間種別
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.RankPeriodType, IsOptional = false)]
        public byte _rankingPeriodType { get; set; }
        /// <summary>
        /// The enum view only casts to and from that byte, so the byte is what goes into the
        /// packet.
        /// </summary>
        public RankingPeriodType RankingPeriodType { get { return (RankingPeriodType)_rankingPeriodType; } set { _rankingPeriodType = (byte)value; } }

        public RankingReq()
        {
        }

        public RankingReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
