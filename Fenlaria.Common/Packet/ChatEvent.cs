/*
 * Carries one chat message: the sender's id, the chat type, a name and the text, each bound to a
 * ParameterCode so it can travel in a byte-keyed parameter dictionary.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// チャットイベント
    /// </summary>
    public class ChatEvent : PacketBase
    {

        public override byte Code
        {
            get { return (byte)EventCode.Chat; }
        }

        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long PlayerId { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Type, IsOptional = false)]
        public byte _chatType { get; set; }
        /// <summary>
        /// The wire form is a byte, and this wrapper casts both ways without checking, so an
        /// unknown byte reads back as an unnamed ChatType value.
        /// </summary>
        public ChatType ChatType
        {
            get { return (ChatType)this._chatType; }
            set { this._chatType = (byte)value; }
        }

        [PacketParameter(Code = (byte)ParameterCode.Name, IsOptional = false)]
        public string Name { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.Text, IsOptional = false)]
        public string Text { get; set; }

        public ChatEvent()
            : base()
        {
        }
        public ChatEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
