/*
 * Reports the seconds left as a short and, optionally, the current phase as a FieldStateType;
 * JudgeEvent nests one of these in its Parameters array.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 残り時間通知
    /// </summary>
    public class RemainingTimeEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.RemainingTime; }
        }

        /// <summary>
        /// 残り秒数
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Time, IsOptional = false)]
        public short Second { get; set; }

        /// <summary>
        /// フェーズ状態
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = true)]
        public byte _fieldStateType { get; set; }
        /// <summary>
        /// The phase travels under the Id parameter code and is marked optional; the cast to
        /// FieldStateType does no range check.
        /// </summary>
        public FieldStateType FieldStateType
        {
            get { return (FieldStateType)this._fieldStateType; }
            set { this._fieldStateType = (byte)value; }
        }

        public RemainingTimeEvent()
            : base()
        {
        }
        public RemainingTimeEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
