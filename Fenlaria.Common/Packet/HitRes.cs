/*
 * Carries the result of a hit: one or more damage events, an optional respawn time, the bullet id,
 * direction and position, a blow pattern id and a down time. Angles and coordinates travel as
 * shorts and are exposed as floats through Utility conversions. Position reuses a float buffer.
 * Damage events are kept as an array of parameter dictionaries. The Store methods build those
 * dictionaries from DamageEvent objects with GetPacket, and the Get methods rebuild DamageEvent
 * objects from them. Conversion failures are not thrown; they are passed to SetErrorMessage.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// ヒットレスポンスパケット
    /// </summary>
    public class HitRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.Hit; } }

        /// <summary>
        /// ダメージイベント
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters_Damage { get; set; }

        /// <summary>
        /// リスポーンタイム
        /// 0の場合はリスポーンしない
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Time, IsOptional = true)]
        public int RespawnTime { get; set; }

        /// <summary>
        /// フィールD内実行ID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.BulletId, IsOptional = false)]
        public int BulletId { get; set; }

        /// <summary>
        /// 弾方向
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.BulletDirection, IsOptional = false)]
        public short _bulletDirection { get; set; }

        /// <summary>
        /// 弾方向
        /// </summary>
        public float BulletDirection
        {
            // Each read converts the stored short again, so the float returned is whatever
            // survived the rounding done by the setter.
            get { return Utility.ToDeployFloat(_bulletDirection); }
            set { _bulletDirection = Utility.ToRoundShort(value); }
        }

        /// <summary>
        /// 座標
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.StartPos, IsOptional = false)]
        public short[] _position { get; set; }

        /// <summary>
        /// Buffer returned by Position and refilled on each get. Every caller receives this same
        /// array, so a later get overwrites values an earlier caller still holds.
        /// </summary>
        private float[] floatPosition = new float[3];

        /// <summary>
        /// 座標
        /// </summary>
        public float[] Position
        {
            get
            {
                Utility.SetShortToDeployFloat(floatPosition, _position);
                return floatPosition;
            }
            set
            {
                // The setter hands the existing _position array to the utility rather than
                // assigning a new one, so _position must already be allocated. The parameterless
                // constructor allocates it with three elements.
                Utility.SetFloatToRoundShort(_position, value);
            }
        }

        /// <summary>
        /// ブロー攻撃パターンID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.BlowPattern, IsOptional = false)]
        public int BlowPatternId { get; set; }

        /// <summary>
        /// ダウン時間
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.DizzyTime, IsOptional = false)]
        public short DizzyTime { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HitRes()
        {
            _position = new short[3];
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public HitRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// ダメージイベント
        /// </summary>
        /// <param name="packets"></param>
        public void StoreDamageEventArray(DamageEvent[] packets)
        {
            // If packets is null, reading its Length throws before Parameters_Damage is replaced,
            // so the previous array is kept and only the error message is set.
            try
            {
                Parameters_Damage = new Dictionary<byte, object>[packets.Length];
                for (int i = 0; i < packets.Length; ++i)
                {
                    // If an element throws, the loop stops and the entries after it stay null in
                    // the new array.
                    Parameters_Damage[i] = packets[i].GetPacket();
                }
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
            }
        }

        /// <summary>
        /// ダメージイベント
        /// </summary>
        /// <returns></returns>
        public DamageEvent[] GetDamageEventArray()
        {
            // Stays null when Parameters_Damage is null, because reading Length then throws before
            // the array is created.
            DamageEvent[] ret = null;
            try
            {
                ret = new DamageEvent[Parameters_Damage.Length];
                for (int i = 0; i < Parameters_Damage.Length; ++i)
                {
                    // A failure here returns the partly built array, with null in this slot and
                    // every later one.
                    ret[i] = new DamageEvent(Parameters_Damage[i]);
                }
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
            }
            return ret;
        }

        /// <summary>
        /// ダメージイベント
        /// </summary>
        public void StoreDamageEvent(DamageEvent packet)
        {
            try
            {
                // The whole collection is replaced by a single entry. A null packet leaves a
                // one-element array whose only entry is null.
                Parameters_Damage = new Dictionary<byte, object>[1];
                Parameters_Damage[0] = packet.GetPacket();
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
            }
        }

        /// <summary>
        /// ダメージイベント
        /// </summary>
        /// <returns></returns>
        public DamageEvent GetDamageEvent()
        {
            DamageEvent ret = null;
            try
            {
                // Only the first entry is read. An empty or null array throws, the error is
                // recorded through SetErrorMessage, and the method returns null.
                ret = new DamageEvent(Parameters_Damage[0]);
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
            }
            return ret;
        }

    }
}
