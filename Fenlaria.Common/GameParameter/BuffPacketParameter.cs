/*
 * Packs a buff's type, level and remaining time into a byte-keyed dictionary for sending and
 * unpacks it on receipt. The values are boxed as BuffType, byte and Int16, and the dictionary
 * constructor unboxes them as those same types. Widening any of them on one side only makes
 * decoding fail.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Packet;

namespace Fenlaria.Common.GameParameter
{
    // buffの情報を転送するパケット用のパラメータ.
    public class BuffPacketParameter
    {
        private const byte Code_BuffType = 0;
        private const byte Code_BuffLevel    = 1;
        private const byte Code_RemainingTime = 2;

        public BuffType BuffType { get; private set; }
        public byte BuffLevel { get; private set; }
        /// <summary>
        /// Int16 caps the remaining time at 32767 seconds; negative values are not rejected.
        /// </summary>
        public Int16 RemainingTime { get; private set; } // 残り時間_秒.

        public BuffPacketParameter(BuffType buffType, byte level, Int16 remainingTime)
        {
            BuffType = buffType;
            BuffLevel = level;
            RemainingTime = remainingTime;
        }

        internal Dictionary<byte, object> GetPacket()
        {
            return new Dictionary<byte, object>()
            {
                { Code_BuffType, BuffType },
                { Code_BuffLevel, BuffLevel },
                { Code_RemainingTime, RemainingTime },
            };
        }

        /// <summary>
        /// A failure on any entry is swallowed, leaving that property and the later ones at their
        /// defaults.
        /// </summary>
        internal BuffPacketParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                BuffType = (BuffType)parameters[Code_BuffType];
                BuffLevel = (byte)parameters[Code_BuffLevel];
                RemainingTime = (Int16)parameters[Code_RemainingTime];
            }
            catch (Exception){}
        }
    }
}
