/*
 * Holds one login bonus's master id and progress; GetPacket turns them into a two-key byte
 * dictionary, and the internal dictionary constructor turns them back.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Packet;

namespace Fenlaria.Common.GameParameter
{
    public class LoginBonusParameter
    {
        private const byte Code_LoginBonusMasterId	 = 0;
        private const byte Code_Progress	 = 1;

        public int LoginBonusMasterId { get; private set; }
        public int Progress { get; private set; }

        public LoginBonusParameter(int loginBonusMasterId, int progress)
        {
            LoginBonusMasterId = loginBonusMasterId;
            Progress = progress;
        }

        internal Dictionary<byte, object> GetPacket()
        {
            return new Dictionary<byte, object>()
            {
                {Code_LoginBonusMasterId, LoginBonusMasterId},
                {Code_Progress, Progress},
            };
        }

        /// <summary>
        /// Both values must arrive boxed as Int32, or the exception is swallowed. For example, a
        /// missing progress key keeps the id but leaves Progress at 0.
        /// </summary>
        internal LoginBonusParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                LoginBonusMasterId			= (Int32)parameters[Code_LoginBonusMasterId];
                Progress			= (Int32)parameters[Code_Progress];
            }
            catch (Exception){}
        }
    }
}
