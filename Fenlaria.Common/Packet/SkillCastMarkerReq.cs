/*
 * Sends a skill cast marker: its id, a three-element position and a rotation around the Y axis.
 * Position and rotation travel as shorts in _position and _rotation. The float properties convert
 * through Utility on each access.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SkillCastMarkerReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.SkillCastMarker; } }

        /// <summary>
        /// スキルキャストマーカーID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int SkillCastMarkerId { get; set; }

        /// <summary>
        /// 座標
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.StartPos, IsOptional = false)]
        public short[] _position { get; set; }

        public float[] Position
        {
            get
            {
                // Get refills the one floatPosition buffer from the shorts each time, so every
                // caller receives the same array instance, and a later read overwrites values an
                // earlier caller still holds.
                Utility.SetShortToDeployFloat(floatPosition, _position);
                return floatPosition;
            }
            set
            {
                // Set passes the existing _position array to Utility and never reassigns it, so
                // _position must already exist. Only the parameterless constructor allocates it.
                Utility.SetFloatToRoundShort(_position, value);
            }
        }
        private float[] floatPosition = new float[3];

        /// <summary>
        /// Ｙ軸回転角度
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Direction, IsOptional = false)]
        public short _rotation { get; set; }
        public float Rotation
        {
            get
            {
                return Utility.ToDeployFloat(_rotation);
            }
            set
            {
                _rotation = Utility.ToRoundShort(value);
            }
        }

        public SkillCastMarkerReq()
        {
            _position = new short[3];
        }

        public SkillCastMarkerReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
