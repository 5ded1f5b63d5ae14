/*
 * Requests one player character by its 64-bit UUID, sent as the required Id parameter under the
 * PlayerCharacter request code. No helper methods convert or check the value.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class PlayerCharacterReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.PlayerCharacter; } }

        /// <summary>
        /// プレイヤーキャラクターUUID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long PlayerCharacterUuid { get; set; }

        public PlayerCharacterReq()
        {
        }

        public PlayerCharacterReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

    }

}
