/*
 * Event carrying one entrant's state as a packed EntrantRes dictionary, plus an optional
 * elapsed-time value. SetEntrantRes packs the entrant and GetEntrantRes unpacks it, falling back
 * to an empty EntrantRes when nothing is stored.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class EntrantEvent : PacketBase
    {
        public override byte Code { get { return (byte)EventCode.Entrant; } }


        /// <summary>
        /// フィールド滞在時間[ミリ秒秒単位]
        /// </summary>
        [PacketParameter(Code = ParameterKey.ElapsedTime, IsOptional = true)]
        public Int64 EnterFieldTime { get; set; }

        /// <summary>
        /// Key 93 holds a single packed EntrantRes.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.EntrantType, IsOptional = false)]
        public Dictionary<byte, object> Parameter { get; set; }


        public EntrantEvent() { }
        public EntrantEvent(Dictionary<byte, object> parameters) : base(parameters) { }

        public void SetEntrantRes(EntrantRes packet)
        {
            // There is no try/catch here, unlike EnterFieldRes.StoreEntrantRes, so a null packet
            // throws to the caller.
            this.Parameter = packet.GetPacket();
        }

        public EntrantRes GetEntrantRes()
        {
            // A missing dictionary yields a default EntrantRes, whose position array holds three
            // zeros, rather than null.
            if (Parameter == null)
                return new EntrantRes();
            return new EntrantRes(Parameter);
        }
    }
}
