/*
 * Reports the achievement rewards received and how many remain unreceived. It converts entries the
 * same way as ReceiveAchievementRewardAllRes. SetAchievementRewardParams flattens each
 * AchievementRewardParameter with GetPacket, and GetAchievementRewardParams wraps each stored
 * dictionary in a new AchievementRewardParameter. UnreceivedRewardCount is independent of the
 * array and must be set separately.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class ReceiveAchievementRewardRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.ReceiveAchievementReward; } }

        /// <summary>
        /// 実績報酬情報
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        /// <summary>
        /// 未受け取り報酬数
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int UnreceivedRewardCount { get; set; }

        public ReceiveAchievementRewardRes()
        {
        }

        public ReceiveAchievementRewardRes(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        public void SetAchievementRewardParams(IList<AchievementRewardParameter> list)
        {
            // Each call allocates a fresh array sized to the list, dropping any earlier contents,
            // and keeps the list order.
            Parameters = new Dictionary<byte, object>[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                Parameters[i] = list[i].GetPacket();
            }
        }

        public AchievementRewardParameter[] GetAchievementRewardParams()
        {
            // A null collection maps to an empty array, so a response without entries can still be
            // looped over without a null check.
            if (Parameters == null)
            {
                return new AchievementRewardParameter[0];
            }
            AchievementRewardParameter[] achievementRewardParams = new AchievementRewardParameter[Parameters.Length];
            for (int i = 0; i < Parameters.Length; i++)
            {
                achievementRewardParams[i] = new AchievementRewardParameter(Parameters[i]);
            }
            return achievementRewardParams;
        }
    }
}
