/*
 * Defines the event packet that reports newly completed achievements. It carries the completed
 * achievement master ids and the count of achievements whose reward is still unreceived. Each
 * property is bound to a parameter code through PacketParameter, and the packet code comes from
 * EventCode.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 獲得達成実績通知。
    /// </summary>
    public class CompleteAchievementEvent : PacketBase
    {
        public override byte Code { get { return (byte)EventCode.CompleteAchievement; } }

        /// <summary>
        /// 獲得達成した実績IDリスト。
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public int[] AchievementMasterIds { get; set; }

        /// <summary>
        /// 未受し報酬の実積数。
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int UnreceivedRewardCount { get; set; }

        public CompleteAchievementEvent() : base()
        {
        }

        public CompleteAchievementEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
