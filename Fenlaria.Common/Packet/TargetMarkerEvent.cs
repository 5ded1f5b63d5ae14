/*
 * Sends a target marker action that names the player by TacticalId, the target by in-field id, and
 * the action as a TargetMarkerActionType stored as a byte.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// ターゲットマーカーイベント
    /// </summary>
    public class TargetMarkerEvent : PacketBase
    {

        public override byte Code
        {
            get { return (byte)EventCode.TargetMarker; }
        }

        /// <summary>
        /// 味方のID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public int TacticalId { get; set; }

        /// <summary>
        /// ターゲットのFieldインスタンス内ID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldTargetId, IsOptional = false)]
        public short InFieldTargetId { get; set; }

        /// <summary>
        /// アクションタイプ
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public byte _targetMarkerActionType { get; set; }
        /// <summary>
        /// The action is cast both ways without checks, so an unknown byte reads back as an unnamed
        /// TargetMarkerActionType.
        /// </summary>
        public TargetMarkerActionType TargetMarkerActionType
        {
            get { return (TargetMarkerActionType)this._targetMarkerActionType; }
            set { this._targetMarkerActionType = (byte)value; }
        }

        /// <summary>
        /// Fields start at their type defaults, so the action byte is zero until set.
        /// </summary>
        public TargetMarkerEvent()
            : base()
        {
        }
        public TargetMarkerEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
