/*
 * Describes one field entry, with its id, battle field id, current number and maximum, and
 * converts it to and from the byte-keyed dictionary form that FieldListRes sends as an array.
 * Unlike the other parameter classes here, its GetPacket and dictionary constructor are public.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.Packet;

namespace Fenlaria.Common.GameParameter
{
    public class FieldListPacketParameter
    {
        private const byte Code_FieldId	 = 0;
        private const byte Code_BattleFieldId	 = 1;
        private const byte Code_Num	 = 2;
        private const byte Code_Max	 = 3;

        public int FieldId { get; private set; }
        public int BattleFieldId { get; private set; }
        public int Num { get; private set; }
        public int Max { get; private set; }

        public FieldListPacketParameter(int fieldId, int battleFieldId, int num, int max)
        {
            FieldId = fieldId;
            BattleFieldId = battleFieldId;
            Num = num;
            Max = max;
        }

        public Dictionary<byte, object> GetPacket()
        {
            return new Dictionary<byte, object>()
            {
                {Code_FieldId, FieldId},
                {Code_BattleFieldId, BattleFieldId},
                {Code_Num, Num},
                {Code_Max, Max},
            };
        }

        /// <summary>
        /// All four values are unboxed as Int32. A missing or differently typed entry is caught, so
        /// a malformed entry yields a partly filled object rather than an exception.
        /// </summary>
        public FieldListPacketParameter(Dictionary<byte, object> parameters)
        {
            try
            {
                FieldId			= (Int32)parameters[Code_FieldId];
                BattleFieldId			= (Int32)parameters[Code_BattleFieldId];
                Num			= (Int32)parameters[Code_Num];
                Max			= (Int32)parameters[Code_Max];
            }
            catch (Exception){}
        }
    }
}
