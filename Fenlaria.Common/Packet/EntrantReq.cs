/*
 * Defines the request packet that asks for entrants by in-field id. InFieldId is a required short
 * parameter, so unlike EntrantAllReq this request must name a field. Its packet code comes from
 * RequestCode.Entrant.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 参加者リストリクエスト。
    /// </summary>
    public class EntrantReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.Entrant; } }

        /// <summary>
        /// フィールド内ID。
        /// </summary>
        /// <remarks>
        /// M_IN_FIELDスキーマの値を参照。
        /// </remarks>
        [PacketParameter(Code = (byte)ParameterCode.InFieldId, IsOptional = false)]
        public short InFieldId { get; set; }

        public EntrantReq() : base()
        {
        }

        public EntrantReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
