using Garnorex.Photon.Packet;
using System.Collections.Generic;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// Request to delete one player character, given by UUID on wire key 11.
    /// </summary>
    public class DeletePlayerCharacterReq : PacketBase
    {
        /// <summary>
        /// Operation code 155 must stay distinct from the other character request codes.
        /// </summary>
        public override byte Code { get { return 155; } }

        /// <summary>
        /// プレイヤーキャラクターUUID
        /// </summary>
        [PacketParameter(Code = 11, IsOptional = false)]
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
