/*
 * Carries the outcome of claiming one achievement reward, a result flag plus an item id and a
 * stack count, as a byte-keyed dictionary. GetPacket writes the four values under the Code_ keys,
 * and the internal dictionary constructor reads them back with exact unboxing casts. Each boxed
 * type must therefore stay Int32 or Boolean on both sides.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Packet;

namespace Fenlaria.Common.GameParameter
{
    public class AchievementRewardParameter
    {
        private const byte Code_AchievementMasterId	 = 0;
        private const byte Code_Result	 = 1;
        private const byte Code_ItemMasterId	 = 2;
        private const byte Code_Stack	 = 3;

        public int AchievementMasterId { get; private set; }
        public bool Result { get; private set; }
        public int ItemMasterId { get; private set; }
        public int Stack { get; private set; }

        public AchievementRewardParameter(int achievementMasterId, bool result, int itemMasterId, int stack)
        {
            AchievementMasterId = achievementMasterId;
            Result = result;
            ItemMasterId = itemMasterId;
            Stack = stack;
        }

        internal Dictionary<byte, object> GetPacket()
        {
            return new Dictionary<byte, object>()
            {
                {Code_AchievementMasterId, AchievementMasterId},
                {Code_Result, Result},
                {Code_ItemMasterId, ItemMasterId},
                {Code_Stack, Stack},
            };
        }

        /// <summary>
        /// A missing key or differently typed value throws and is caught. Fields read before it
        /// keep their values, and later ones stay 0 or false.
        /// </summary>
        internal AchievementRewardParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                AchievementMasterId			= (Int32)parameters[Code_AchievementMasterId];
                Result			= (Boolean)parameters[Code_Result];
                ItemMasterId			= (Int32)parameters[Code_ItemMasterId];
                Stack			= (Int32)parameters[Code_Stack];
            }
            catch (Exception){}
        }
    }
}
