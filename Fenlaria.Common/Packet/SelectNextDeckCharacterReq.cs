/*
 * Selects a character by index for an in-field object. The index is sent under the Number code and
 * the short in-field id under InFieldId, and both are required.
 */
using System;
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SelectNextDeckCharacterReq : PacketBase
    {
        /// <summary>
        /// The request code is SelectCharacter, not one named after this class.
        /// </summary>
        public override byte Code { get { return (byte)RequestCode.SelectCharacter; } }

        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int Index { get; set; }

        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        public SelectNextDeckCharacterReq()
        {
        }

        public SelectNextDeckCharacterReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
