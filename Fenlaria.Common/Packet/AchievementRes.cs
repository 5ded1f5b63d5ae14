/*
 * Carries the achievement list together with a count of rewards not yet received.
 * SetAchievementParams turns each AchievementParameter into a byte-keyed dictionary through
 * GetPacket and stores the dictionaries in list order. GetAchievementParams does the reverse,
 * wrapping each stored dictionary in a new AchievementParameter.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class AchievementRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.Achievement; } }

        /// <summary>
        /// 実績情報
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        /// <summary>
        /// 未受け取り報酬数
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int UnreceivedRewardCount { get; set; }

        public AchievementRes()
        {
        }

        public AchievementRes(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        public void SetAchievementParams(IList<AchievementParameter> list)
        {
            // The array is sized from the list, so an empty list gives an empty array. A null list
            // throws when Count is read.
            Parameters = new Dictionary<byte, object>[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                Parameters[i] = list[i].GetPacket();
            }
        }

        public AchievementParameter[] GetAchievementParams()
        {
            // A collection that was never set comes back as an empty array, so callers can loop
            // without checking for null.
            if (Parameters == null)
            {
                return new AchievementParameter[0];
            }
            AchievementParameter[] achievementParams = new AchievementParameter[Parameters.Length];
            for (int i = 0; i < Parameters.Length; i++)
            {
                achievementParams[i] = new AchievementParameter(Parameters[i]);
            }
            return achievementParams;
        }
    }
}
