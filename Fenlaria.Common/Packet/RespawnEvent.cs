/*
 * Announces a respawn: the object's previous in-field id, the reason type, and one nested
 * EntrantRes held as the single entry of Parameters. StoreEntrantRes flattens the EntrantRes with
 * GetPacket, and GetEntrantRes rebuilds it from the dictionary. Both catch any exception and pass
 * its text to SetErrorMessage on the base class.
 */
using System;
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class RespawnEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.Respawn; }
        }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short OldInFieldId { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public byte _respawnFactorType { get; set; }
        /// <summary>
        /// The casts are unchecked in both directions, so only values that fit in a byte
        /// round-trip.
        /// </summary>
        public RespawnFactorType RespawnFactorType
        {
            get { return (RespawnFactorType)this._respawnFactorType; }
            set { this._respawnFactorType = (byte)value; }
        }

        [PacketParameter(Code = (byte)ParameterCode.NumOfEntrant, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        public RespawnEvent()
            : base()
        {
        }
        public RespawnEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

        #region 追加実装
        /// <summary>
        /// リスポーンイベントパケットを格納する
        /// </summary>
        /// <param name="packet">リスポーンイベントパケット</param>
        public void StoreEntrantRes(EntrantRes packet)
        {
            try
            {
                // Any earlier array is replaced with exactly one entry, and that entry is the only
                // one GetEntrantRes reads.
                this.Parameters = new Dictionary<byte, object>[1];
                this.Parameters[0] = packet.GetPacket();
            }
            catch (Exception e)
            {
                base.SetErrorMessage(e.ToString());
            }
        }

        /// <summary>
        /// リスポーンイベントパケットを取得する
        /// </summary>
        /// <returns>リスポーンイベントパケット</returns>
        public EntrantRes GetEntrantRes()
        {
            EntrantRes packet = null;
            try
            {
                // A null or empty Parameters throws here and is caught, so callers get null.
                packet = new EntrantRes(this.Parameters[0]);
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
