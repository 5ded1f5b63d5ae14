/*
 * Describes the item granted by a login bonus at a given progress step and round-trips it through
 * a byte-keyed dictionary for the packet layer. GetPacket and the internal dictionary constructor
 * share the Code_ keys below, and both box and unbox every value as Int32.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Packet;

namespace Fenlaria.Common.GameParameter
{
    public class LoginBonusRewardParameter
    {
        /// <summary>
        /// Key order differs from property order: Progress is key 3 although it is declared second,
        /// so always match values by constant, not by position.
        /// </summary>
        private const byte Code_LoginBonusMasterId	 = 0;
        private const byte Code_ItemMasterId	 = 1;
        private const byte Code_Stack	 = 2;
        private const byte Code_Progress	 = 3;

        public int LoginBonusMasterId { get; private set; }
        public int Progress { get; private set; }
        public int ItemMasterId { get; private set; }
        public int Stack { get; private set; }

        public LoginBonusRewardParameter(int loginBonusMasterId, int progress, int itemMasterId, int stack)
        {
            LoginBonusMasterId = loginBonusMasterId;
            Progress = progress;
            ItemMasterId = itemMasterId;
            Stack = stack;
        }

        internal Dictionary<byte, object> GetPacket()
        {
            return new Dictionary<byte, object>()
            {
                {Code_LoginBonusMasterId, LoginBonusMasterId},
                {Code_Progress, Progress},
                {Code_ItemMasterId, ItemMasterId},
                {Code_Stack, Stack},
            };
        }

        /// <summary>
        /// Failures are caught silently, and the fields read before the failing key keep their
        /// values.
        /// </summary>
        internal LoginBonusRewardParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                LoginBonusMasterId			= (Int32)parameters[Code_LoginBonusMasterId];
                Progress			= (Int32)parameters[Code_Progress];
                ItemMasterId			= (Int32)parameters[Code_ItemMasterId];
                Stack			= (Int32)parameters[Code_Stack];
            }
            catch (Exception){}
        }
    }
}
