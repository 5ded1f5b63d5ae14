/*
 * Carries a buff event for one field object as byte-keyed parameters, with each attributed
 * property tied to a ParameterCode. Nested buff records travel as arrays of dictionaries.
 * SetBuffParams and SetSpBuffParams turn each BuffPacketParameter into its dictionary through
 * GetPacket. GetBuffPackets and GetSpBuffPackets rebuild new objects from those dictionaries on
 * every call. NewBuffTypes is a typed view over the raw byteBuffTypes array and is cached between
 * reads.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class BuffEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.Buff; }
        }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        /// <summary>配列内容はBuffPacketParameter</summary>
        [PacketParameter(Code = (byte)ParameterCode.BuffParameterType, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters_Buff { get; set; }

        /// <summary>配列内容はBuffPacketParameter</summary>
        [PacketParameter(Code = (byte)ParameterCode.SpecialBuffParameterType, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters_SpBuff { get; set; }

        /// <summary>新たに掛けるBuff</summary>
        [PacketParameter(Code = (byte)ParameterCode.DebuffParameterType, IsOptional = false)]
        public byte[] byteBuffTypes { get; set; }

        /// <summary>
        /// Filled on the first read of NewBuffTypes and returned as the same array on later reads,
        /// until NewBuffTypes is set again.
        /// </summary>
        private BuffType[] newBuffType = null;
        /// <summary>
        /// Each byte is cast straight to BuffType with no range check, so a byte with no named
        /// member gives an unnamed enum value; for bytes {3, 7} the result is {(BuffType)3,
        /// (BuffType)7}.
        /// </summary>
        public BuffType[] NewBuffTypes
        {
            get
            {
                if (byteBuffTypes != null)
                {
                    // The array is built from the bytes present at the first read after
                    // NewBuffTypes was last set.
                    if (newBuffType == null)
                    {
                        newBuffType = new BuffType[byteBuffTypes.Length];
                        for (int i = 0; i < newBuffType.Length; i++)
                        {
                            newBuffType[i] = (BuffType)byteBuffTypes[i];
                        }
                    }
                    return newBuffType;
                }
                // When byteBuffTypes is null, a new empty array is returned on every read and
                // nothing is cached, so callers never get null.
                return new BuffType[0];
            }
            // Clearing the cache first makes the next read rebuild from the new bytes. A null
            // value throws at value.Length, and each enum is cast to byte, so only values that fit
            // in a byte round-trip.
            set
            {
                newBuffType = null;
                byteBuffTypes = new byte[value.Length];
                for (int i = 0; i < byteBuffTypes.Length; i++)
                {
                    byteBuffTypes[i] = (byte)value[i];
                }
            }
        }

        [PacketParameter(Code = (byte)ParameterCode.Speed, IsOptional = false)]
        public float Speed { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.CoolTime, IsOptional = false)]
        public float CoolTime { get; set; }

        /// <summary>
        /// These defaults apply only to packets built locally; the dictionary constructor leaves
        /// Speed and CoolTime to the base class.
        /// </summary>
        public BuffEvent()
            : base()
        {
            this.Speed = 0f;
            this.CoolTime = 1f;
        }

        public BuffEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        #region 独自処理
        /// <summary>
        /// Replaces Parameters_Buff with one dictionary per entry, in list order; an empty list
        /// gives an empty array and a null list throws at Count.
        /// </summary>
        public void SetBuffParams(IList<BuffPacketParameter> buffParams)
        {
            Parameters_Buff = new Dictionary<byte, object>[buffParams.Count];
            for (int i = 0; i < buffParams.Count; i++)
            {
                Parameters_Buff[i] = buffParams[i].GetPacket();
            }
        }

        public BuffPacketParameter[] GetBuffPackets()
        {
            // A packet without buff data yields an empty array rather than null; the special-buff
            // getter below behaves the same way.
            if (this.Parameters_Buff == null)
            {
                return new BuffPacketParameter[0];
            }

            BuffPacketParameter[] packets = new BuffPacketParameter[this.Parameters_Buff.Length];
            for (int i = 0; i < this.Parameters_Buff.Length; i++)
            {
                packets[i] = new BuffPacketParameter(this.Parameters_Buff[i]);
            }

            return packets;
        }

        public void SetSpBuffParams(IList<BuffPacketParameter> spBuffParams)
        {
            Parameters_SpBuff = new Dictionary<byte, object>[spBuffParams.Count];
            for (int i = 0; i < spBuffParams.Count; i++)
            {
                Parameters_SpBuff[i] = spBuffParams[i].GetPacket();
            }
        }

        public BuffPacketParameter[] GetSpBuffPackets()
        {
            if (this.Parameters_SpBuff == null)
            {
                return new BuffPacketParameter[0];
            }

            BuffPacketParameter[] packets = new BuffPacketParameter[this.Parameters_SpBuff.Length];
            for (int i = 0; i < this.Parameters_SpBuff.Length; i++)
            {
                packets[i] = new BuffPacketParameter(this.Parameters_SpBuff[i]);
            }

            return packets;
        }

        #endregion
    }
}
