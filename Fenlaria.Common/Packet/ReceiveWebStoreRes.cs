/*
 * Defines the response packet that shares the ReceiveWebStore name under ResponseCode. It carries
 * one required boolean Result parameter reporting the outcome of the receive.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// Webストア受領レスポンス。
    /// </summary>
    public class ReceiveWebStoreRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.ReceiveWebStore; } }

        /// <summary>
        /// 結果。
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public bool Result { get; set; }

        public ReceiveWebStoreRes() : base()
        {
        }

        public ReceiveWebStoreRes(Dictionary<byte, object> parameters)
            : base(parameters)
        {
        }
    }
}
