/*
 * Reports the result of receiving all achievement rewards at once: a receive count plus the reward
 * entries. SetAchievementRewardParams stores each AchievementRewardParameter as its GetPacket
 * dictionary. GetAchievementRewardParams rebuilds new AchievementRewardParameter objects from
 * those dictionaries in the same order. ReceiveCount is set on its own and is not checked against
 * the array length.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class ReceiveAchievementRewardAllRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.ReceiveAchievementRewardAll; } }

        /// <summary>
        /// 受け取り数
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int ReceiveCount { get; set; }

        /// <summary>
        /// 実績報酬情報
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        public ReceiveAchievementRewardAllRes()
        {
        }

        public ReceiveAchievementRewardAllRes(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        public void SetAchievementRewardParams(IList<AchievementRewardParameter> list)
        {
            // Replaces the whole array. An empty list gives an empty array, and a null list throws
            // when Count is read.
            Parameters = new Dictionary<byte, object>[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                Parameters[i] = list[i].GetPacket();
            }
        }

        public AchievementRewardParameter[] GetAchievementRewardParams()
        {
            // With no collection present, the getter returns an empty array, so callers need no
            // null check.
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
