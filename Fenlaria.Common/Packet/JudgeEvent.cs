/*
 * Reports match progress as a JudgeType, with an optional array of parameter dictionaries for more
 * detail. The helper methods put one RemainingTimeEvent into that array and read it back. Both
 * catch any exception and pass its text to SetErrorMessage on the base class.
 */
using System;
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 試合進行通知
    /// </summary>
    public class JudgeEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.Judge; }
        }

        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public byte _judgeType { get; set; }
        /// <summary>
        /// Casts without a range check, so an unknown byte reads back as an unnamed JudgeType
        /// value.
        /// </summary>
        public JudgeType JudgeType
        {
            get { return (JudgeType)this._judgeType; }
            set { this._judgeType = (byte)value; }
        }

        /// <summary>より詳細なゲーム進行状況</summary>
        [PacketParameter(Code = (byte)ParameterCode.Time, IsOptional = true)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        public JudgeEvent()
            : base()
        {
        }
        public JudgeEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        #region 独自処理
        /// <summary>
        /// 残り時間パケットを格納する。
        /// </summary>
        public void StoreRemainingTimeEvent(RemainingTimeEvent packet)
        {
            try
            {
                // Earlier contents are replaced by a single-entry array. The nested packet's own
                // Time key lives inside its dictionary, so it does not clash with this Time key.
                this.Parameters = new Dictionary<byte, object>[1];
                this.Parameters[0] = packet.GetPacket();
            }
            catch (Exception e)
            {
                base.SetErrorMessage(e.ToString());
            }
        }

        /// <summary>
        /// 残り時間パケットを取得する。
        /// </summary>
        public RemainingTimeEvent GetRemainingTimeEvent()
        {
            RemainingTimeEvent packet = null;
            try
            {
                // Only index 0 is read; when Parameters is null or empty, the exception is caught
                // and null is returned.
                packet = new RemainingTimeEvent(this.Parameters[0]);
            }
            catch (Exception e)
            {
                base.SetErrorMessage(e.ToString());
            }

            return packet;
        }

        #endregion
    }
}
