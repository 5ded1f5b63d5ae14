/*
 * Returns every retained player as an array of parameter dictionaries under the PlayerParameter
 * code. SetPlayerParams converts each PlayerPacketParameter with GetPacket, keeping list order.
 * GetPlayerPackets builds one wrapper per dictionary.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 保持プレイヤー全てのPhotonゲームレスポンスパケット
    /// </summary>
    public class RetainPlayerAllRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.RetainPlayerAll; } }

        /// <summary>
        /// 保持プレイヤー全てのパラメーター
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.PlayerParameter, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RetainPlayerAllRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public RetainPlayerAllRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// 保持プレイヤー全てのパラメーター
        /// </summary>
        public void SetPlayerParams(IList<PlayerPacketParameter> playerParams)
        {
            // Nothing is caught, so a null list or element throws to the caller. An empty list
            // stores an empty array.
            this.Parameters = new Dictionary<byte, object>[playerParams.Count];
            for (int i = 0; i < playerParams.Count; i++)
            {
                this.Parameters[i] = playerParams[i].GetPacket();
            }
        }

        /// <summary>
        /// 保持プレイヤー全てのパラメーター
        /// </summary>
        public PlayerPacketParameter[] GetPlayerPackets()
        {
            // Missing data reads as an empty array, never null.
            if (this.Parameters == null)
            {
                return new PlayerPacketParameter[0];
            }

            PlayerPacketParameter[] array = new PlayerPacketParameter[this.Parameters.Length];
            for (int i = 0; i < this.Parameters.Length; i++)
            {
                array[i] = new PlayerPacketParameter(this.Parameters[i]);
            }

            return array;
        }
    }
}
