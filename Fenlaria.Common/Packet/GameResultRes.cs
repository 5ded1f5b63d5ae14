/*
 * Final game result: a judge value plus two required arrays of nested dictionaries, one for game
 * results and one for reward battle result details. Each array has a setter that packs a list in
 * order through GetPacket. Each also has a getter that unpacks it into parameter objects,
 * returning an empty array when nothing is stored.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class GameResultRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.GameResult; } }


        [PacketParameter(Code = ParameterKey.Judge, IsOptional = false)]
        public byte _judge { get; set; }

		/// <summary>
		/// Untagged enum view of _judge. The byte cast keeps only the low eight bits, so only enum
		/// values 0 to 255 round-trip.
		/// </summary>
		public GameParameter.JudgeType Judge
        {
            get { return (GameParameter.JudgeType)_judge; }
            set { _judge = (byte)value; }
        }


        /// <summary>
        /// Key 126. Both arrays are required, so set them, if need be to empty arrays,
        /// before sending.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters_GameResult { get; set; }


        [PacketParameter(Code = ParameterKey.RewardBattleResultDetail, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters_RewardBattleResult { get; set; }


        public GameResultRes() { }
        public GameResultRes(Dictionary<byte, object> parameters) : base(parameters) { }


        public void SetGameResultParams(IList<GameResultPacketParameter> gameResultParams)
        {
            // The array length equals the list count and element i holds item i's packed
            // dictionary, so order is kept. For example, a list of three results produces a
            // three-element array. An empty list yields an empty array, and a null list throws on
            // Count.
            this.Parameters_GameResult = new Dictionary<byte, object>[gameResultParams.Count];
            for (int i = 0; i < gameResultParams.Count; i++)
            {
                this.Parameters_GameResult[i] = gameResultParams[i].GetPacket();
            }
        }

        public GameResultPacketParameter[] GetGameResultPackets()
        {
            // A null array returns an empty result rather than null, so callers can loop without a
            // check. A null element inside a non-null array is still passed to the constructor.
            if (this.Parameters_GameResult == null)
                return new GameResultPacketParameter[0];
            var gameResultPackets = new GameResultPacketParameter[this.Parameters_GameResult.Length];
            for (int i = 0; i < this.Parameters_GameResult.Length; i++)
            {
                gameResultPackets[i] = new GameResultPacketParameter(this.Parameters_GameResult[i]);
            }
            return gameResultPackets;
        }


        public void SetRewardBattleResultParams(IList<RewardBattleResultParameter> list)
        {
            
            // Same packing as SetGameResultParams. Each call builds a fresh array that replaces
            // any earlier contents instead of appending to them.
            Parameters_RewardBattleResult = new Dictionary<byte, object>[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                Parameters_RewardBattleResult[i] = list[i].GetPacket();
            }
        }
        public RewardBattleResultParameter[] GetRewardBattleResultParameter()
        {
            // Mirrors GetGameResultPackets for the reward array, including the empty-array result
            // when nothing is stored.
            if (Parameters_RewardBattleResult == null)
                return new RewardBattleResultParameter[0];
            var rewardBattleResultParam = new RewardBattleResultParameter[Parameters_RewardBattleResult.Length];
            for (int i = 0; i < Parameters_RewardBattleResult.Length; i++)
            {
                rewardBattleResultParam[i] = new RewardBattleResultParameter(Parameters_RewardBattleResult[i]);
            }
            return rewardBattleResultParam;
        }
    }
}
