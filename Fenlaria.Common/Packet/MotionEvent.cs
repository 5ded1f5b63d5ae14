/*
 * Broadcasts the motion state of one field object by in-field id, with MotionState stored as a
 * byte for transport.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// モーションイベント
    /// </summary>
    public class MotionEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.Motion; }
        }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Status, IsOptional = false)]
        public byte _motionState { get; set; }
        /// <summary>
        /// These are plain casts in both directions, so only values that fit in a byte survive the
        /// round trip, and an unknown byte reads back as an unnamed MotionState.
        /// </summary>
        public MotionState MotionState
        {
            get
            {
                return (MotionState)this._motionState;
            }
            set
            {
                this._motionState = (byte)value;
            }
        }

        public MotionEvent()
            : base()
        {
        }

        public MotionEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
