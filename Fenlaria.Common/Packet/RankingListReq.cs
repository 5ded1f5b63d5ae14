/*
 * Requests part of a ranking: which ranking by id, which period, the start index and how many
 * entries to fetch. All four values are required. The start index shares the generic Id code and
 * the count the Number code. The period type travels as a byte, exposed through the enum property.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class RankingListReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.RankingList; } }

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
        /// Get casts the stored byte back to the enum without a range check, and set keeps only the
        /// byte cast.
        /// </summary>
        public RankingPeriodType RankingPeriodType { get { return (RankingPeriodType)_rankingPeriodType; } set { _rankingPeriodType = (byte)value; } }

        /// <summary>
        /// 取得開始位置
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int StartIndex { get; set; }

        /// <summary>
        /// 取得数
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int Count { get; set; }

        public RankingListReq()
        {
        }

        public RankingListReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
