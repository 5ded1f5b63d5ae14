/*
 * Reports that a user in the field picked up an item, pairing the user's in-field id with the
 * item's in-field id.
 */
using System.Collections.Generic;
using Garnorex;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class ItemGetEvent : PacketBase
    {
        public override byte Code
        {
            get { return (byte)EventCode.ItemGet; }
        }

        /// <summary>
        /// The item id is the only parameter marked optional here; the user id is required.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldItemId, IsOptional = true)]
        public short InFieldItemId { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.InFieldUserId, IsOptional = false)]
        public short InFieldUserId { get; set; }

        public ItemGetEvent()
            : base()
        {
        }

        public ItemGetEvent(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
