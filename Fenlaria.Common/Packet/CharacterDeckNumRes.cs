/*
 * Reports a number and the id of the current deck, both required, under the CharacterDeckNum
 * response code.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class CharacterDeckNumRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.CharacterDeckNum; } }

        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int Num { get; set; }
        /// <summary>
        /// The deck id travels under the generic Id parameter code, separate from the Number code
        /// used by Num.
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public int CurrentDeckId { get; set; }

        public CharacterDeckNumRes()
        {
        }

        public CharacterDeckNumRes(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }

    }
}
