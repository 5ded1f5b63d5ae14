/*
 * Defines the request packet for the entrant list. Its only parameter, EntrantType, is nullable
 * and marked optional, so the request may carry no type at all. Its packet code comes from
 * RequestCode.EntrantAll.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 参加者リストリクエスト。
    /// </summary>
    public class EntrantAllReq : PacketBase
    {
        public override byte Code { get { return (byte)RequestCode.EntrantAll; } }

        /// <summary>
        /// 参加者の種類。
        /// </summary>
        /// <remarks>
        /// M_ENTRANTスキーマの値を参照。
        /// </remarks>
        [PacketParameter(Code = (byte)ParameterCode.EntrantType, IsOptional = true)]
        public byte? EntrantType { get; set; }

        public EntrantAllReq() : base()
        {
        }

        public EntrantAllReq(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
