/*
 * Starts a skill motion for one field object with a skill id, a three-component start position and
 * a direction. Position and direction are sent as shorts and converted through Utility. The
 * position is read back through a reusable float array.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// スキルモーションイベント
    /// </summary>
    public class SkillMotionEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.SkillMotion; }
        }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        /// <summary>
        /// スキルId
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.SkillId, IsOptional = false)]
        public int SkillId { get; set; }

        /// <summary>
        /// 開始位置
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.StartPos, IsOptional = false)]
        public short[] _startPos { get; set; }
        /// <summary>
        /// The getter returns the shared floatStartPos array after passing it to Utility with
        /// _startPos, so every caller receives the same instance.
        /// </summary>
        public float[] StartPos
        {
            get
            {
                Utility.SetShortToDeployFloat(this.floatStartPos, this._startPos);
                return this.floatStartPos;
            }
            set
            {
                Utility.SetFloatToRoundShort(this._startPos, value);
            }
        }

        [PacketParameter(Code = (byte)ParameterCode.Direction, IsOptional = false)]
        public short _direction { get; set; }
        public float Direction
        {
            get { return Utility.ToDeployFloat(this._direction); }
            set { this._direction = Utility.ToRoundShort(value); }
        }

        private float[] floatStartPos = new float[3];

        public SkillMotionEvent()
            : base()
        {
            // Only this constructor allocates _startPos, which the StartPos setter writes into.
            _startPos = new short[3];
        }

        public SkillMotionEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
