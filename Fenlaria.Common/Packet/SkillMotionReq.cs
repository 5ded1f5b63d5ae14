/*
 * Skill motion request: a skill id plus a start position and a single rotation, both sent as Int16
 * and exposed as Single through Utility. The float position is a cached buffer refreshed on each
 * read. The parameterless constructor allocates the three-element Int16 array that buffer is
 * filled from.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SkillMotionReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.SkillMotion; } }


        [PacketParameter(Code = ParameterKey.Ability, IsOptional = false)]
        public Int32 SkillId { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.StartPos, IsOptional = false)]
        public Int16[] _position { get; set; }
        private Single[] floatPosition = new Single[3];
        public Single[] Position
        {
            get
            {
                // Every read returns the same buffer instance, refilled from _position.
                Utility.SetShortToDeployFloat(floatPosition, _position);
                return floatPosition;
            }
            set { Utility.SetFloatToRoundShort(_position, value); }
        }


        [PacketParameter(Code = ParameterKey.Direction, IsOptional = false)]
        public Int16 _rotation { get; set; }

        /// <summary>
        /// A single Int16 under the Direction key; TeamSkillReq sends an Int16 array under that key
        /// instead.
        /// </summary>
        public Single Rotation
        {
            get { return Utility.ToDeployFloat(_rotation); }
            set { _rotation = Utility.ToRoundShort(value);}
        }




		#region コンストラクタ

        public SkillMotionReq()
        {
            // The dictionary constructor below has an empty body, so only this one allocates
            // _position.
            this._position = new Int16[3];
        }
        
		public SkillMotionReq(Dictionary<byte, object> parameters) : base(parameters) { }

		#endregion
        
    }

}
