/*
 * Sends how one player is displayed as two separate states, one for manual play and one for auto
 * play. Each state is kept as a byte on the wire and exposed as a PlayerDisplayState.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// プレイヤー表示状態イベント
    /// </summary>
    public class PlayerDisplayStateEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.PlayerDisplayState; }
        }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        /// <summary>
        /// マニュアル時の表示状態
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.ManualPlayerDisplayState, IsOptional = false)]
        public byte _manualState { get; set; }
        /// <summary>
        /// Both wrapper properties cast without validation, so a byte outside the enum's named
        /// values reads back as an unnamed value rather than failing.
        /// </summary>
        public PlayerDisplayState ManualState
        {
            get { return (PlayerDisplayState)this._manualState; }
            set { this._manualState = (byte)value; }
        }

        /// <summary>
        /// オート時の表示状態
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.AutoPlayerDisplayState, IsOptional = false)]
        public byte _autoState { get; set; }
        public PlayerDisplayState AutoState
        {
            get { return (PlayerDisplayState)this._autoState; }
            set { this._autoState = (byte)value; }
        }

        /// <summary>
        /// Nothing is set here, so both state bytes start at zero until assigned.
        /// </summary>
        public PlayerDisplayStateEvent()
            : base()
        {
        }

        public PlayerDisplayStateEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
