/*
 * Returns every item a player holds as an array of parameter dictionaries. SetPlayerItemParams
 * converts each PlayerItemPacketParameter with GetPacket, keeping list order. GetPlayerItemParams
 * turns each dictionary back into a new wrapper.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// プレイヤー所持アイテムの全てのPhotonゲームレスポンスパケット
    /// </summary>
    public class PlayerItemAllRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.PlayerItemAll; } }

        /// <summary>
        /// プレイヤー所持アイテムパラメーター
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlayerItemAllRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public PlayerItemAllRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// プレイヤー所持アイテムパラメーター
        /// </summary>
        public void SetPlayerItemParams(IList<PlayerItemPacketParameter> list)
        {
            // The array is sized from list.Count, so an empty list gives an empty array. A null
            // list or element throws to the caller.
            this.Parameters = new Dictionary<byte, object>[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                this.Parameters[i] = list[i].GetPacket();
            }
        }

        /// <summary>
        /// プレイヤー所持アイテムパラメーター
        /// </summary>
        public PlayerItemPacketParameter[] GetPlayerItemParams()
        {
            // When nothing was set or received, an empty array is returned rather than null.
            if (this.Parameters == null)
            {
                return new PlayerItemPacketParameter[0];
            }

            PlayerItemPacketParameter[] array = new PlayerItemPacketParameter[this.Parameters.Length];
            for (int i = 0; i < this.Parameters.Length; i++)
            {
                array[i] = new PlayerItemPacketParameter(this.Parameters[i]);
            }

            return array;
        }
    }
}
