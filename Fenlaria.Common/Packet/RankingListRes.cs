/*
 * Returns one ranking, identified by RankingId and a byte-backed period type, with its aggregated
 * entries as an array of int-keyed dictionaries. SetRankingParams writes at most SetParameterMax
 * entries, taken from the front of the list. GetRankingPackets builds one
 * RankingListPacketParameter per stored dictionary.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// ランキングレスポンスパケット
    /// </summary>
    public class RankingListRes : PacketBase
    {
        /// <summary>
        /// Upper bound on the entries SetRankingParams writes; anything past it is dropped rather
        /// than sent.
        /// </summary>
        public const int SetParameterMax = 1000;
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.RankingList; } }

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
            get { return (RankingPeriodType)_rankingPeriodType; }
            set { _rankingPeriodType = (byte)value; }
        }

        /// <summary>
        /// ランキング集計結果
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.RankingListParameter, IsOptional = false)]
        public Dictionary<int, object>[] Parameters { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RankingListRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public RankingListRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// ランキング集計結果
        /// </summary>
        public void SetRankingParams(IList<RankingListPacketParameter> rankingParams)
        {
            // The length is the smaller of the list size and the cap. For example, 1500 entries
            // give 1000 slots and 20 entries give 20.
            this.Parameters = new Dictionary<int, object>[Math.Min(rankingParams.Count, SetParameterMax)];
            // i holds the same capped count and j runs from 0 to i-1, so only the first entries of
            // the list are kept, in order. A null list throws.
            for (int i = Math.Min(rankingParams.Count, SetParameterMax), j = 0; j < i; j++)
            {
                this.Parameters[j] = rankingParams[j].GetPacket();
            }
        }

        /// <summary>
        /// ランキング集計結果
        /// </summary>
        public RankingListPacketParameter[] GetRankingPackets()
        {
            // When nothing was stored, an empty array is returned instead of null.
            if (this.Parameters == null)
            {
                return new RankingListPacketParameter[0];
            }

            RankingListPacketParameter[] array = new RankingListPacketParameter[this.Parameters.Length];
            for (int i = 0; i < this.Parameters.Length; i++)
            {
                array[i] = new RankingListPacketParameter(this.Parameters[i]);
            }

            return array;
        }
    }
}
