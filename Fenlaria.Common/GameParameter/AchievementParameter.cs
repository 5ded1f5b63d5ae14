/*
 * Carries one achievement's state between peers as a byte-keyed dictionary whose keys are the
 * Code_ constants. The public constructor builds it from values, GetPacket flattens it for
 * sending, and the internal dictionary constructor rebuilds it on receipt. The keys and boxed
 * types written in GetPacket must therefore match the casts in that constructor. The nullable
 * deadline is the only field not sent as-is: it travels as a DateTime binary long, with 0 standing
 * for no deadline.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Packet;

namespace Fenlaria.Common.GameParameter
{
    public class AchievementParameter
    {
        /// <summary>
        /// Wire keys shared by GetPacket and the dictionary constructor; changing one on one side
        /// only breaks decoding on the other.
        /// </summary>
        private const byte Code_AchievementMasterId	 = 0;
        private const byte Code_Progress	 = 1;
        private const byte Code_RewardDeadline	 = 2;
        private const byte Code_RewardReceived	 = 3;
        private const byte Code_NewFlag	 = 4;

        public int AchievementMasterId { get; private set; }
        public int Progress { get; private set; }
        public System.Nullable<System.DateTime> RewardDeadline { get; private set; }
        public bool RewardReceived { get; private set; }
        public bool NewFlag { get; private set; }

        public AchievementParameter(int achievementMasterId, int progress, System.Nullable<System.DateTime> rewardDeadline, bool rewardReceived, bool newFlag)
        {
            AchievementMasterId = achievementMasterId;
            Progress = progress;
            RewardDeadline = rewardDeadline;
            RewardReceived = rewardReceived;
            NewFlag = newFlag;
        }

        internal Dictionary<byte, object> GetPacket()
        {
            // The conditional's type is long, so the 0 for a missing deadline is boxed as Int64,
            // which is what the (Int64) unbox in the dictionary constructor requires.
            return new Dictionary<byte, object>()
            {
                {Code_AchievementMasterId, AchievementMasterId},
                {Code_Progress, Progress},
                {Code_RewardDeadline, (RewardDeadline.HasValue) ? RewardDeadline.Value.ToBinary() : 0},
                {Code_RewardReceived, RewardReceived},
                {Code_NewFlag, NewFlag},
            };
        }

        internal AchievementParameter(Dictionary<byte, object> parameters)
        {
            // A missing key or mismatched boxed type throws and is swallowed here, so the
            // properties read before the failure keep their values and the rest stay at their
            // defaults. Because the deadline is read last, a bad deadline entry still leaves the
            // other four fields set.
            try
            {
                AchievementMasterId			= (Int32)parameters[Code_AchievementMasterId];
                Progress			= (Int32)parameters[Code_Progress];
                RewardReceived			= (Boolean)parameters[Code_RewardReceived];
                NewFlag			= (Boolean)parameters[Code_NewFlag];
                var param_RewardDeadline			= (Int64)parameters[Code_RewardDeadline];
                // fromBinary 
                if (param_RewardDeadline != 0) {
                    // Mirrors GetPacket: any nonzero long is restored with FromBinary, which also
                    // keeps the DateTimeKind that ToBinary encoded.
                    RewardDeadline			= DateTime.FromBinary(param_RewardDeadline);
                }
                else
                {
                    RewardDeadline			= null;
                }
            }
            catch (Exception){}
        }
    }
}
