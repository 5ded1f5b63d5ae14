/*
 * Returns a player's status as one parameter dictionary under the PlayerParameter code.
 * SetPlayerStatusParam fills it from a PlayerStatusPacketParameter and GetPlayerStatusParam wraps
 * it back.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// プレイヤー情報(Photonゲーム)レスポンスパケット
    /// </summary>
    public class PlayerStatusRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.PlayerStatus; } }

        /// <summary>
        /// プレイヤー情報(Photonゲーム)パラメーター
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.PlayerParameter, IsOptional = false)]
        public Dictionary<byte, object> Parameter { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlayerStatusRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public PlayerStatusRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// プレイヤー情報(Photonゲーム)パラメーター
        /// </summary>
        public void SetPlayerStatusParam(PlayerStatusPacketParameter parameter)
        {
            Parameter = parameter.GetPacket();
        }

        /// <summary>
        /// プレイヤー情報(Photonゲーム)パラメーター
        /// </summary>
        public PlayerStatusPacketParameter GetPlayerStatusParam()
        {
            // There is no null check, so Parameter is handed to the wrapper constructor as is,
            // even when nothing was stored.
            return new PlayerStatusPacketParameter(this.Parameter);
        }
    }
}
