/*
 * Team skill request: caster, skill, two bullet set ids and target, all required, plus a start
 * position and a direction. The position and direction are each an Int16 triple viewed as Single
 * values through Utility. Both float views reuse private buffers, and the parameterless
 * constructor allocates both Int16 arrays.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class TeamSkillReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.TeamSkill; } }


        [PacketParameter(Code = ParameterKey.InFieldCasterId, IsOptional = false)]
        public Int16 InFieldCasterId { get; set; }

        [PacketParameter(Code = ParameterKey.Ability, IsOptional = false)]
        public Int32 SkillId { get; set; }

		/// <summary>
		/// 弓のビームビュレットセットID
		/// </summary>
        [PacketParameter(Code = ParameterKey.BulletSetId, IsOptional = false)]
        public Int32 BulletSetId { get; set; }


        /// <summary>
        /// 弓の子ビュレットセットID
        /// </summary>
        [PacketParameter(Code = ParameterKey.ChildBulletSetId, IsOptional = false)]
        public Int32 ChildBulletSetId { get; set; }


        /// <summary>
        /// かざし Target
        /// </summary>
        [PacketParameter(Code = ParameterKey.InFieldTargetId, IsOptional = false)]
        public Int16 InFieldTargetId { get; set; }


        [PacketParameter(Code = (byte)ParameterCode.StartPos, IsOptional = false)]
        public Int16[] _position { get; set; }
        private Single[] floatPosition = new Single[3];
        public Single[] Position
        {
            get
            {
                Utility.SetShortToDeployFloat(floatPosition, _position);
                return floatPosition;
            }
            set { Utility.SetFloatToRoundShort(_position, value); }
        }


        /// <summary>
        /// An Int16 array under the Direction key, where SkillMotionReq and EntrantRes send a
        /// single Int16 under it.
        /// </summary>
        [PacketParameter(Code = ParameterKey.Direction, IsOptional = false)]
        public Int16[] _direction { get; set; }
        private Single[] floatDirection = new Single[3];
        public Single[] Direction
        {
            get
            {
                // Returns the cached floatDirection buffer, refreshed from _direction on each
                // read.
                Utility.SetShortToDeployFloat(floatDirection, _direction);
                return floatDirection;
            }
            // Writes into the existing _direction array through Utility rather than replacing it.
            set { Utility.SetFloatToRoundShort(_direction, value); }
        }




		#region コンストラクタ

        public TeamSkillReq()
        {
            // Three elements each, matching the three-element float buffers. The dictionary
            // constructor allocates neither array.
            this._position = new Int16[3];
            this._direction = new Int16[3];
        }
        
		public TeamSkillReq(Dictionary<byte, object> parameters) : base(parameters) { }

		#endregion
        
    }

}
