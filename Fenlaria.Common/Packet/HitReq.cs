/*
 * Reports a hit: an in-field id, the skill and bullet ids, an optional target and posture, a
 * bullet direction and a position. Direction and position travel as Int16 values and are exposed
 * as Single through Utility. The position uses a cached float buffer over an Int16 array that the
 * parameterless constructor allocates.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class HitReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.Hit; } }


        /// <summary>
        /// 被ダメSTモード
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public Int16 InFieldId { get; set; }


        /// <summary>
        /// 技
        /// </summary>
        [PacketParameter(Code = ParameterKey.Ability, IsOptional = false)]
        public Int32 SkillId { get; set; }


        /// <summary>
        /// Hit Bullet存在有無(ヒットしたバレットのID、0で無効)
        /// </summary>
        [PacketParameter(Code = ParameterKey.BulletId, IsOptional = false)]
        public Int32 BulletId { get; set; }


        /// <summary>
        /// かざし Target
        /// </summary>
        [PacketParameter(Code = ParameterKey.InFieldTargetId, IsOptional = true)]
        public Int16 InFieldTargetId { get; set; }


        /// <summary>
        /// ポスチャータイプ
        /// </summary>
        [PacketParameter(Code = ParameterKey.Posture, IsOptional = true)]
        public byte _postureType { get; set; }

		/// <summary>
		/// Untagged enum view of _postureType. A default-constructed packet reads back as enum
		/// value 0.
		/// </summary>
		public GameParameter.PostureType PostureType
        {
            get { return (GameParameter.PostureType)_postureType; }
            set { _postureType = (byte)value; }
        }


        /// <summary>
        /// 技の情報を飛ばしているのでいらない
        /// </summary>
        [PacketParameter(Code = ParameterKey.Rotation, IsOptional = false)]
        public Int16 _bulletDirection { get; set; }

		/// <summary>
		/// Single view of the Int16 _bulletDirection, converted through Utility both ways. Unlike
		/// SkillMotionReq's rotation, it is sent under the Rotation key, not Direction.
		/// </summary>
		public Single BulletDirection
        {
            get { return Utility.ToDeployFloat(_bulletDirection); }
            set { this._bulletDirection = Utility.ToRoundShort(value); }
        }


       /// <summary>
       /// The position is sent under the StartPos key, as in SkillMotionReq and TeamSkillReq.
       /// </summary>
       [PacketParameter(Code = (byte)ParameterCode.StartPos, IsOptional = false)]
        public Int16[] _position { get; set; }
        private Single[] floatPosition = new Single[3];
        public Single[] Position
        {
            get
            {
                // Returns the same cached buffer on every read, after passing it and _position to
                // Utility.
                Utility.SetShortToDeployFloat(floatPosition, _position);
                return floatPosition;
            }
            // Hands the existing _position array to Utility with the new values; it does not
            // allocate one.
            set { Utility.SetFloatToRoundShort(_position, value); }
        }




		#region コンストラクタ

        public HitReq()
        {
            // Only this constructor allocates _position. The dictionary constructor has an empty
            // body.
            this._position = new Int16[3];
        }

        public HitReq(Dictionary<byte, object> parameters) : base(parameters) { }

		#endregion
        
    }
}
