/*
 * Returns every player character a player owns as an array of parameter dictionaries, plus the
 * UUID of the symbol character. SetPlayerCharacterParams turns PlayerCharacterPacketParameter
 * objects into that array with GetPacket, keeping list order. GetPlayerCharacterPackets builds one
 * wrapper per dictionary in the same order.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// 所持プレイヤーキャラクター全てのPhotonゲームレスポンスパケット
    /// </summary>
    public class PlayerCharacterAllRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.PlayerCharacterAll; } }

        /// <summary>
        /// 所持プレイヤーキャラクター全てのパラメーター
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Collection, IsOptional = false)]
        public Dictionary<byte, object>[] Parameters { get; set; }

        /// <summary>
        /// シンボルプレイヤーキャラクターUUID
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Id, IsOptional = false)]
        public long SymbolPlayerCharacterUuid { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlayerCharacterAllRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public PlayerCharacterAllRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// 所持プレイヤーキャラクター全てのパラメーター
        /// </summary>
        public void SetPlayerCharacterParams(IList<PlayerCharacterPacketParameter> playerCharacterParams)
        {
            // Nothing is caught here, so a null list or a null element throws to the caller. An
            // empty list yields an empty array.
            this.Parameters = new Dictionary<byte, object>[playerCharacterParams.Count];
            for (int i = 0; i < playerCharacterParams.Count; i++)
            {
                this.Parameters[i] = playerCharacterParams[i].GetPacket();
            }
        }

        /// <summary>
        /// 所持プレイヤーキャラクター全てのパラメーター
        /// </summary>
        public PlayerCharacterPacketParameter[] GetPlayerCharacterPackets()
        {
            // A missing collection reads as an empty array, never null, so callers can iterate
            // without a check.
            if (this.Parameters == null)
            {
                return new PlayerCharacterPacketParameter[0];
            }

            PlayerCharacterPacketParameter[] array = new PlayerCharacterPacketParameter[this.Parameters.Length];
            for (int i = 0; i < this.Parameters.Length; i++)
            {
                // Each call builds new wrappers from the stored dictionaries.
                array[i] = new PlayerCharacterPacketParameter(this.Parameters[i]);
            }

            return array;
        }
    }
}
