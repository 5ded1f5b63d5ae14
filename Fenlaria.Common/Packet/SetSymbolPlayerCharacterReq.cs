/*
 * Sets the symbol player character, naming it by the 64-bit UUID sent as the required Id parameter
 * under the SetSymbolPlayerCharacter request code. The property has no validation, so any long is
 * sent as given.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SetSymbolPlayerCharacterReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.SetSymbolPlayerCharacter; } }

        /// <summary>
        /// プレイヤーキャラクターUUID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long SymbolPlayerCharacterUuid { get; set; }

        public SetSymbolPlayerCharacterReq()
        {
        }

        public SetSymbolPlayerCharacterReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
