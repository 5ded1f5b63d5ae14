/*
 * Requests deletion of one player character, identified by a 64-bit UUID sent as the required Id
 * parameter under the DeletePlayerCharacter request code. There are no helper methods; the UUID
 * property is the whole payload.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class DeletePlayerCharacterReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.DeletePlayerCharacter; } }

        /// <summary>
        /// プレイヤーキャラクターUUID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long PlayerCharacterUuid { get; set; }

        public DeletePlayerCharacterReq()
        {
        }

        public DeletePlayerCharacterReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
