/*
 * Client request to move a character, carrying start and destination positions and a rotation,
 * with no in-field id. Each position is sent as three shorts and exposed as a float array through
 * Utility. Each getter refills and returns its own private buffer. Rotation converts between one
 * float and one short.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// キャラクター移動リクエスト
    /// </summary>
    public class MoveReq : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)RequestCode.Move; } }

        /// <summary>
        /// 移動開始地点
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.StartPos, IsOptional = false)]
        public short[] _oldPosition { get; set; }

        private float[] floatOldPosition = new float[3];

        /// <summary>
        /// 移動開始地点
        /// </summary>
        public float[] OldPosition
        {
            get
            {
                // The same buffer is returned on every call, so a second read overwrites values
                // kept from the first.
                Utility.SetShortToDeployFloat(floatOldPosition, _oldPosition);
                return floatOldPosition;
            }
            set
            {
                // The setter relies on _oldPosition already existing. The parameterless
                // constructor gives it three elements.
                Utility.SetFloatToRoundShort(_oldPosition, value);
            }
        }

        /// <summary>
        /// 座標
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.DestPos, IsOptional = false)]
        public short[] _position { get; set; }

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
                // Writes into the existing _position array rather than replacing it.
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
        public MoveReq()
        {
            // Both arrays get three elements so they match the three-element float buffers the
            // getters fill.
            _oldPosition = new short[3];
            _position = new short[3];
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public MoveReq(Dictionary<byte, object> parameters) : base (parameters)
        {
        }
    }
}
