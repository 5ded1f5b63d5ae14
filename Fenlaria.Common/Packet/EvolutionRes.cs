/*
 * Result of an evolution request: a success flag, money, price, add-on charge and bonus state,
 * plus the evolved character packed as a dictionary. StoreParam packs a
 * PlayerCharacterPacketParameter into Parameter and GetParam rebuilds one from it, so the
 * character data crosses as a nested dictionary.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class EvolutionRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.Evolution; } }

        /// <summary>
        /// Money, price and add-on charge use the same keys as SetPowerupSlotRes and
        /// SetPowerupSlotCalcRes.
        /// </summary>
        [PacketParameter(Code = ParameterKey.Success, IsOptional = false)]
        public bool Result { get; set; }

        [PacketParameter(Code = ParameterKey.Money, IsOptional = false)]
        public int Money { get; set; }

        [PacketParameter(Code = ParameterKey.Tipsprice1st, IsOptional = false)]
        public int Price { get; set; }

        [PacketParameter(Code = ParameterKey.Addon, IsOptional = false)]
        public int AddOnCharge { get; set; }

        /// <summary>
        /// 上限絆値ボーナス有効判定
        /// もう使われていないが上がってくるので参照したければ参照
        /// </summary>
        [Obsolete]
        public int Rank { get; set; }

        /// <summary>
        /// 上限絆値ボーナス状態
        /// </summary>
        [PacketParameter(Code = ParameterKey.SynchroBonus, IsOptional = false)]
        public int SynchroBonus { get; set; }

        /// <summary>
        /// Required nested dictionary. Rank above has no PacketParameter attribute, so it is not
        /// among the tagged values.
        /// </summary>
        [PacketParameter(Code = ParameterKey.Character, IsOptional = false)]
        public Dictionary<byte, object> Parameter { get; set; }


        public EvolutionRes() { }
        public EvolutionRes(Dictionary<byte, object> parameters) : base(parameters) { }

        /// <summary>
        /// PacketParameter格納
        /// </summary>
        public void StoreParam(PlayerCharacterPacketParameter playerCharacterParam)
        {
            this.Parameter = playerCharacterParam.GetPacket();
        }

        /// <summary>
        /// PacketParameter取得
        /// </summary>
        public PlayerCharacterPacketParameter GetParam()
        {
            // Passes Parameter as is to the PlayerCharacterPacketParameter constructor. Call it
            // after StoreParam or after building the packet from a received dictionary.
            return new PlayerCharacterPacketParameter(Parameter);
        }
    }
}
