/*
 * Answers a request to re-enter a field. It carries a byte-backed ReEnterFieldResult, the battle
 * field id, the experience gained and one entrant response. The entrant is stored as a one-element
 * array of parameter dictionaries, sent under the NumOfEntrant code. StoreEntrantRes fills it from
 * an EntrantRes with GetPacket and GetEntrantRes rebuilds it. Both record failures through
 * SetErrorMessage instead of throwing.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 再入場可能通知パケット
    /// </summary>
    public class ReEnterFieldRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.ReEnterField; } }

        /// <summary>
        /// リクエスト結果
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public byte _reEnterFieldResult { get; set; }

        /// <summary>
        /// リクエスト結果
        /// </summary>
        public ReEnterFieldResult ReEnterFieldResult
        {
            // The cast accepts any byte, including values outside ReEnterFieldResult.
            get { return (ReEnterFieldResult)_reEnterFieldResult; }
            set { _reEnterFieldResult = (byte)value; }
        }

        /// <summary>
        /// フィールドID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int BattleFieldId { get; set; }

        /// <summary>
        /// 獲得経験値
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Exp, IsOptional = false)]
        public int Exp { get; set; }

        /// <summary>
        /// エントラントイベント
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.NumOfEntrant, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReEnterFieldRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public ReEnterFieldRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// エントラントイベント
        /// </summary>
        public void StoreEntrantRes(EntrantRes packet)
        {
            try
            {
                // Any earlier entrants are dropped. If packet is null, the next line throws and
                // the array keeps a single null entry.
                Parameters = new Dictionary<byte, object>[1];
                Parameters[0] = packet.GetPacket();
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
            }
        }

        /// <summary>
        /// エントラントイベント
        /// </summary>
        /// <returns></returns>
        public EntrantRes GetEntrantRes()
        {
            EntrantRes ret = null;
            try
            {
                // Reads only the first entry. A null or empty array makes the method return null,
                // with the error recorded.
                ret = new EntrantRes(Parameters[0]);
            }
            catch (Exception e)
            {
                SetErrorMessage(e.ToString());
            }
            return ret;
        }
    }
}
