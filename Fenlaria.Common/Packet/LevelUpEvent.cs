/*
 * Announces a level change for one field object, carrying the new level, hit points and maximum
 * hit points together. The level travels as a byte, so it is limited to 0 to 255.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// レベルアップイベント
    /// </summary>
    public class LevelUpEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.LevelUp; }
        }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        /// <summary>
        /// 変更後のレベル
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public byte Level { get; set; }

        /// <summary>
        /// 変更後のヒットポイント
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.HitPoint, IsOptional = false)]
        public int HitPoint { get; set; }

        /// <summary>
        /// 変更後のヒットポイントの最大値
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.MaxHitPoint, IsOptional = false)]
        public int MaxHitPoint { get; set; }

        /// <summary>
        /// The parameterless constructor sets nothing, so every value stays at its type default
        /// until assigned.
        /// </summary>
        public LevelUpEvent()
            : base()
        {
        }
        public LevelUpEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
