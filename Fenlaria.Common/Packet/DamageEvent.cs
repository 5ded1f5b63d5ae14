/*
 * Describes the damage notification packet. Its Code comes from EventCode.Damage. Each annotated
 * property is one required entry in the packet's parameter map, keyed by a ParameterCode byte.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// ダメージ通知。HitEvent と HitRes の中に入れ子で運ばれる。
    /// </summary>
    public class DamageEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.Damage; }
        }

        /// <summary>
        /// ダメージを受けたオブジェクト
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldTargetId, IsOptional = false)]
        public short InFieldTargetId { get; set; }

        /// <summary>
        /// ダメージ量
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Damage, IsOptional = false)]
        public int Damage { get; set; }

        /// <summary>
        /// ダメージ種別（DamageType のフラグ）
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.DamageType, IsOptional = false)]
        public byte _damageType { get; set; }
        /// <summary>
        /// A typed view over _damageType, which alone carries the packet attribute. Reads and
        /// writes both go through a byte cast, so the flags travel as one byte.
        /// </summary>
        public DamageType DamageType
        {
            get { return (DamageType)_damageType; }
            set { _damageType = (byte)value; }
        }

        public DamageEvent()
            : base()
        {
        }

        /// <summary>
        /// Rebuilds the event from a received parameter map through PacketBase.
        /// </summary>
        public DamageEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
