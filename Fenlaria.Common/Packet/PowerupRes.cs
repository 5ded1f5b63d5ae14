/*
 * Reports the outcome of a powerup. It carries a byte-backed PowerupResult, the money spent, the
 * item sale price, the excess amount and the player character's parameters. The character is
 * stored as one dictionary from PlayerCharacterPacketParameter.GetPacket and read back into a new
 * wrapper.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    /// <summary>
    /// パワーアップレスポンスパケット
    /// </summary>
    public class PowerupRes : PacketBase
    {
        /// <summary>
        /// パケットタイプコード
        /// </summary>
        public override byte Code { get { return (byte)ResponseCode.Powerup; } }

        /// <summary>
        /// パワーアップ結果
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Result, IsOptional = false)]
        public byte _powerupResult { get; set; }

        /// <summary>
        /// パワーアップ結果
        /// </summary>
        public PowerupResult PowerupResult
        {
            // An unchecked cast, so any byte is accepted, including values that match no
            // PowerupResult member.
            get { return (PowerupResult)_powerupResult; }
            set { _powerupResult = (byte)value; }
        }

        /// <summary>
        /// 消費金額
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Money, IsOptional = false)]
        public int Money { get; set; }

        /// <summary>
        /// アイテム売却額
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Price, IsOptional = false)]
        public int Price { get; set; }

        /// <summary>
        /// 超過分
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.Number, IsOptional = false)]
        public int AddOnCharge { get; set; }

        /// <summary>
        /// プレイヤーキャラクターパラメーター
        /// </summary>
        [PacketParameter(Code = (byte)ParameterCode.PlayerParameter, IsOptional = false)]
        public Dictionary<byte, object> Parameter { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PowerupRes()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameters"></param>
        public PowerupRes(Dictionary<byte, object> parameters) : base (parameters)
        {
        }

        /// <summary>
        /// プレイヤーキャラクターパラメーター
        /// </summary>
        public void StoreParam(PlayerCharacterPacketParameter playerCharacterParam)
        {
            // Overwrites the dictionary outright. Nothing is caught, so a null argument throws.
            Parameter = playerCharacterParam.GetPacket();
        }

        /// <summary>
        /// プレイヤーキャラクターパラメーター
        /// </summary>
        public PlayerCharacterPacketParameter GetParam()
        {
            // Each call creates a new wrapper from Parameter, with no null check.
            return new PlayerCharacterPacketParameter(Parameter);
        }
    }
}
