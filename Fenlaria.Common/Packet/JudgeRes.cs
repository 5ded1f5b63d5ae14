/*
 * Reports how a match was judged at its end, as a byte-backed JudgeType, and can carry one
 * remaining-time event. The event is stored as a one-element array of parameter dictionaries. It
 * is written from a RemainingTimeEvent with GetPacket and read back by wrapping the first entry.
 * Failures in either direction go to SetErrorMessage instead of being thrown.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 試合終了判定レスポンスパケット
    /// </summary>
    public class JudgeRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.Judge; } }

        /// <summary>
        /// 判定結果種類
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public byte _judgeType { get; set; }

        /// <summary>
        /// 判定結果種類
        /// </summary>
        public JudgeType JudgeType
        {
            // The cast does not validate, so a byte with no matching JudgeType member comes back
            // as an unnamed enum value.
            get { return (JudgeType)_judgeType; }
            set { _judgeType = (byte)value; }
        }

        /// <summary>
        /// イベント
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Time, IsOptional = true)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JudgeRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public JudgeRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// 試合終了までの残り時間
        /// </summary>
        public void StoreRemainingTimeEvent(RemainingTimeEvent packet)
        {
            try
            {
                // Any earlier events are dropped. If packet is null, GetPacket throws and the
                // array's single entry stays null.
                Parameters = new Dictionary<byte, object>[1];
                Parameters[0] = packet.GetPacket();
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
            }
        }

        /// <summary>
        /// 試合終了までの残り時間
        /// </summary>
        /// <returns></returns>
        public RemainingTimeEvent GetRemainingTimeEvent()
        {
            RemainingTimeEvent ret = null;
            try
            {
                // Returns null, with the error recorded, when Parameters is null or empty.
                ret = new RemainingTimeEvent(Parameters[0]);
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
            }
            return ret;
        }
    }
}
