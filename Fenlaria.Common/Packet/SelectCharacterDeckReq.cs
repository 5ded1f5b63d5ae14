/*
 * Selects one character deck by its int deck id, sent as the required Id parameter under the
 * SelectCharacterDeck request code. The packet holds nothing else.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SelectCharacterDeckReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.SelectCharacterDeck; } }

        /// <summary>
        /// デッキID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int DeckId { get; set; }

        public SelectCharacterDeckReq()
        {
        }

        public SelectCharacterDeckReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
