using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// アイテム取得レスポンスパケット
    /// </summary>
    public class ItemGetRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.ItemGet; } }

        /// <summary>
        /// フィールド上アイテムID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.InFieldItemId, IsOptional = false)]
        public short InFieldItemId { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ItemGetRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public ItemGetRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }
    }
}
