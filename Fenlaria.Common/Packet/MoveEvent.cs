/*
 * Announces a character's movement by in-field id, start and end positions, and a facing rotation.
 * Each position is sent as three shorts and exposed as floats through Utility. Each position has
 * its own private float buffer, which its getter refills. Rotation converts between a float and a
 * single short in the same way. Equals compares the short values that are sent, not the float
 * inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// キャラクター移動通知パケット
    /// </summary>
    public class MoveEvent : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)EventCode.Move; } }

        /// <summary>
        /// フィールド内ID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        /// <summary>
        /// 移動開始地点
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.StartPos, IsOptional = false)]
        public short[] _oldPosition { get; set; }

        /// <summary>
        /// Refilled by OldPosition on every get. Callers share this instance, so copy it before
        /// reading the property again.
        /// </summary>
        private float[] floatOldPosition = new float[3];

        /// <summary>
        /// 移動開始地点
        /// </summary>
        public float[] OldPosition
        {
            get
            {
                Utility.SetShortToDeployFloat(floatOldPosition, _oldPosition);
                return floatOldPosition;
            }
            set
            {
                // Writes into the existing _oldPosition array, which the parameterless constructor
                // allocates with three elements.
                Utility.SetFloatToRoundShort(_oldPosition, value);
            }
        }

        /// <summary>
        /// 移動終了地点
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.DestPos, IsOptional = false)]
        public short[] _position { get; set; }

        private float[] floatPosition = new float[3];

        /// <summary>
        /// 移動終了地点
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
                // Same pattern as OldPosition, writing into the existing _position array.
                Utility.SetFloatToRoundShort(_position, value);
            }
        }

        /// <summary>
        /// 回転
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Direction, IsOptional = false)]
        public short _rotation { get; set; }

        /// <summary>
        /// 回転
        /// </summary>
        public float Rotation
        {
            get { return Utility.ToDeployFloat(_rotation); }
            set { _rotation = Utility.ToRoundShort(value); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MoveEvent()
        {
            _oldPosition = new short[3];
            _position = new short[3];
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public MoveEvent(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// 比較（テスト用）
        /// </summary>
        public bool Equals(MoveEvent moveEvent)
        {
            // Only the argument and its arrays are null-checked, so this instance's arrays must be
            // non-null or SequenceEqual throws. Two events whose floats round to the same shorts
            // compare equal. This overloads object.Equals rather than overriding it, so
            // comparisons made through object or through hashing still use reference equality.
            if (moveEvent != null &&
                this.InFieldId == moveEvent.InFieldId &&
                this._rotation == moveEvent._rotation &&
                null != moveEvent._position &&
                this._position.SequenceEqual(moveEvent._position) &&
                null != moveEvent._oldPosition &&
                this._oldPosition.SequenceEqual(moveEvent._oldPosition))
            {
                return true;
            }

            return false;
        }
    }
}
