/*
 * Returns one player's standing in a ranking. It carries the ranking id and period, the rank, the
 * best score for that period, the period's start and end as longs, and the player's entry as an
 * int-keyed dictionary. SetRankingParams stores the entry's GetPacket result. GetRankingParam
 * wraps it back into a RankingListPacketParameter, the same type RankingListRes uses for each list
 * entry.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// プレイヤーランキングレスポンスパケット
    /// </summary>
    public class RankingRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.Ranking; } }

        /// <summary>
        /// ランキングID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.RankingType, IsOptional = false)]
        public int RankingId { get; set; }

        /// <summary>
        /// ランキング期間
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.RankPeriodType, IsOptional = false)]
        public byte _rankingPeriodType { get; set; }

        /// <summary>
        /// ランキング期間
        /// </summary>
        public RankingPeriodType RankingPeriodType
        {
            // Unchecked cast from the sent byte, so values with no RankingPeriodType member come
            // through as is.
            get { return (RankingPeriodType)_rankingPeriodType; }
            set { _rankingPeriodType = (byte)value; }
        }

        /// <summary>
        /// 順位
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int Num { get; set; }

        /// <summary>
        /// 当該期間におけるスコアの歴代最大値
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Score, IsOptional = false)]
        public int TopScore { get; set; }

        /// <summary>
        /// ランキング期間開始時間
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Src, IsOptional = false)]
        public long Start { get; set; }

        /// <summary>
        /// ランキング期間終了時間
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Dest, IsOptional = false)]
        public long End { get; set; }

        /// <summary>
        /// ランキングUser情報
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.RankingListParameter, IsOptional = false)]
        public Dictionary<int, object> Parameter { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RankingRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public RankingRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// ランキングUser情報
        /// </summary>
        public void SetRankingParams(RankingListPacketParameter rankingParams)
        {
            // Stores a single entry, replacing any previous one. A null argument throws, since
            // nothing is caught.
            this.Parameter = rankingParams.GetPacket();
        }

        /// <summary>
        /// ランキングUser情報
        /// </summary>
        public RankingListPacketParameter GetRankingParam()
        {
            // There is no null check; Parameter is passed to the constructor as is.
            return new RankingListPacketParameter(this.Parameter);
        }
    }
}
