/*
 * Motion change request carrying one required byte under the ChangeState key, exposed through the
 * MotionState enum wrapper.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class MotionReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.Motion; } }


        [PacketParameter(Code = ParameterKey.ChangeState, IsOptional = false)]
        public byte _motionState { get; set; }

        /// <summary>
        /// Enum values outside 0 to 255 do not round-trip through the byte backing.
        /// </summary>
        public GameParameter.MotionState MotionState
        {
            get { return (GameParameter.MotionState)_motionState; }
            set { _motionState = (byte)value; }
        }


        public MotionReq() { }
        public MotionReq(Dictionary<byte, object> parameters) : base(parameters) { }
    }
}
