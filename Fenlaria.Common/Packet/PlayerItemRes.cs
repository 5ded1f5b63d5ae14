/*
 * Returns a single held item as one parameter dictionary, sent under the Collection code.
 * SetPlayerItemParam stores the item's GetPacket result and GetPlayerItemParam wraps it back.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// プレイヤー所持アイテムPhotonゲームレスポンスパケット
    /// </summary>
    public class PlayerItemRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.PlayerItem; } }

        /// <summary>
        /// プレイヤー所持アイテムパラメーター
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object> Parameter { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlayerItemRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public PlayerItemRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// プレイヤー所持アイテムパラメーター
        /// </summary>
        public void SetPlayerItemParam(PlayerItemPacketParameter playerItemParam)
        {
            Parameter = playerItemParam.GetPacket();
        }

        /// <summary>
        /// プレイヤー所持アイテムパラメーター
        /// </summary>
        public PlayerItemPacketParameter GetPlayerItemParam()
        {
            // Returns null, not a wrapper, when no item was stored, so callers must check the
            // result.
            if(Parameter == null)
            {
                return null;
            }

            return new PlayerItemPacketParameter(this.Parameter);
        }
    }
}
