/*
 * Describes one hit: the damage events it caused, the experience it granted, the bullet and its
 * direction and start position, and a blow pattern id. Nested DamageEvent and ExpEvent packets are
 * flattened to dictionaries by the Store methods and rebuilt by the Get methods. Each of those
 * methods catches any exception, passes its text to SetErrorMessage on the base class and carries
 * on, so the getters then return null. Direction and position are sent as shorts and converted
 * through Utility in both directions.
 */
using System;
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class HitEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.Hit; }
        }

        /// <summary>
        /// オブジェクトパラメータ
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters_Damage { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Exp, IsOptional = false)]
        public Dictionary<byte, object> Parameter_Exp { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.BulletId, IsOptional = false)]
        public int BulletId { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.BulletDirection, IsOptional = true)]
        public short _bulletDirection { get; set; }
        /// <summary>
        /// The stored value is a short; every read and write converts through Utility instead of
        /// keeping the float.
        /// </summary>
        public float BulletDirection
        {
            get { return Utility.ToDeployFloat(this._bulletDirection); }
            set { this._bulletDirection = Utility.ToRoundShort(value); }
        }

        [PacketParameter(Code = (byte)ParameterCode.StartPos, IsOptional = false)]
        public short[] _position { get; set; }
        /// <summary>
        /// The getter returns the same three-element floatPosition array on every read, after
        /// passing it to Utility with _position, so all callers share one instance.
        /// </summary>
        public float[] Position
        {
            set
            {
                Utility.SetFloatToRoundShort(this._position, value);
            }
            get
            {
                Utility.SetShortToDeployFloat(this.floatPosition, this._position);
                return this.floatPosition;
            }
        }

        /// <summary>
        /// 吹っ飛ばしパターンのID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.BlowPattern, IsOptional = false)]
        public int BlowPatternId { get; set; }

        private float[] floatPosition = new float[3];

        public HitEvent()
            : base()
        {
            // Only the parameterless constructor allocates the three shorts that the Position
            // setter writes into.
            _position = new short[3];
        }
        public HitEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        #region 独自処理
        /// <summary>
        /// ダメージイベントを格納する。
        /// </summary>
        public void StoreDamageEventArray(DamageEvent[] packets)
        {
            // A null argument throws before the assignment, so the old array stays. If GetPacket
            // throws partway, Parameters_Damage keeps the new array with the later slots null, and
            // the error text goes to the base class.
            try
            {
                Parameters_Damage = new Dictionary<byte, object>[packets.Length];
                for (int i = 0; i < packets.Length; i++)
                {
                    Parameters_Damage[i] = packets[i].GetPacket();
                }
            }
            catch (Exception e)
            {
                base.SetErrorMessage(e.ToString());
            }
        }

        /// <summary>
        /// ダメージイベントを取得する。
        /// </summary>
        public DamageEvent[] GetDamageEventArray()
        {
            DamageEvent[] packets = null;
            // A null Parameters_Damage throws here and is caught, so the method returns null
            // rather than an empty array.
            try
            {
                packets = new DamageEvent[this.Parameters_Damage.Length];
                for (int i = 0; i < this.Parameters_Damage.Length; i++)
                {
                    packets[i] = new DamageEvent(this.Parameters_Damage[i]);
                }
            }
            catch (Exception e)
            {
                base.SetErrorMessage(e.ToString());
            }


            return packets;
        }

        /// <summary>
        /// ダメージイベントを格納する。
        /// </summary>
        public void StoreDamageEvent(DamageEvent packet)
        {
            try
            {
                this.Parameters_Damage = new Dictionary<byte, object>[1];
                this.Parameters_Damage[0] = packet.GetPacket();
            }
            catch (Exception e)
            {
                base.SetErrorMessage(e.ToString());
            }
        }

        /// <summary>
        /// ダメージイベントを取得する。
        /// </summary>
        public DamageEvent GetDamageEvent()
        {
            DamageEvent packet = null;
            try
            {
                // Only the first entry is read; a null or empty Parameters_Damage is caught and
                // yields null.
                packet = new DamageEvent(this.Parameters_Damage[0]);
            }
            catch (Exception e)
            {
                base.SetErrorMessage(e.ToString());
            }


            return packet;
        }

        /// <summary>
        /// 経験値イベントを格納する。
        /// </summary>
        public void StoreExpEvent(ExpEvent packet)
        {
            try
            {
                this.Parameter_Exp = packet.GetPacket();
            }
            catch (Exception e)
            {
                base.SetErrorMessage(e.ToString());
            }
        }

        /// <summary>
        /// 経験値イベントを取得する。
        /// </summary>
        public ExpEvent GetExpEvent()
        {
            ExpEvent packet = null;
            try
            {
                packet = new ExpEvent(this.Parameter_Exp);
            }
            catch (Exception e)
            {
                base.SetErrorMessage(e.ToString());
            }

            return packet;
        }

        #endregion
    }
}
