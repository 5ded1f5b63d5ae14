/*
 * Sends the contents of a character deck: its deck id, its name and the ordered array of player
 * character UUIDs that make it up. The UUIDs go straight into the packet as a long array under the
 * Collection code, with no conversion helpers. All three values are required.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SetCharacterDeckReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.SetCharacterDeck; } }
        #region RequestParam

        /// <summary>
        /// デッキID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int DeckId { get; set; }

        /// <summary>
        /// デッキ名
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Name, IsOptional = false)]
        public string Name { get; set; }

        /// <summary>
        /// プレイヤーキャラクターUUIDリスト
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public long[] PlayerCharacterUuids { get; set; }

        #endregion

        public SetCharacterDeckReq()
        {
        }

        public SetCharacterDeckReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
