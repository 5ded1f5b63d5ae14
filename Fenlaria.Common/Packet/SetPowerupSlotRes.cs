/*
 * Result of setting a powerup slot: a success flag, money, price and add-on charge, plus the
 * updated character packed as a dictionary. StoreParam and GetParam pack and unpack that character
 * the same way EvolutionRes does.
 */
using Garnorex.Photon.Packet;
using System.Collections.Generic;
using System;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SetPowerupSlotRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.SetPowerupSlot; } }
        
        [PacketParameter(Code = ParameterKey.Success, IsOptional = false)]
        public bool Result { get; set; }

        [PacketParameter(Code = ParameterKey.Money, IsOptional = false)]
        public int Money { get; set; }

        [PacketParameter(Code = ParameterKey.Tipsprice1st, IsOptional = false)]
        public int Price { get; set; }

	    [PacketParameter(Code = ParameterKey.Addon, IsOptional = false)]
        public int AddOnCharge { get; set; }
        
		/// <summary>
		/// The four bonus properties carry no PacketParameter attribute, so they are not among the
		/// tagged values. SetPowerupSlotCalcRes is the packet that tags them.
		/// </summary>
		[Obsolete]
        public int BonusHitPoint { get; set; }

        [Obsolete]
        public int BonusAttack { get; set; }

        [Obsolete]
        public int BonusDefense { get; set; }

        [Obsolete]
        public int BonusExtra { get; set; }


        /// <summary>
        /// Required nested dictionary holding one packed PlayerCharacterPacketParameter.
        /// </summary>
        [PacketParameter(Code = ParameterKey.Character, IsOptional = false)]
        public Dictionary<byte, object> Parameter { get; set; }


	    public SetPowerupSlotRes() { }
        public SetPowerupSlotRes(Dictionary<byte, object> parameters) : base(parameters) { }

        /// <summary>
        /// PacketParameter格納
        /// </summary>
        public void StoreParam(PlayerCharacterPacketParameter playerCharacterParam)
        {
            // Overwrites Parameter with the argument's packed form; a null argument throws.
            this.Parameter = playerCharacterParam.GetPacket();
        }

        /// <summary>
        /// PacketParameter取得
        /// </summary>
        public PlayerCharacterPacketParameter GetParam()
        {
            // Builds a new parameter object from the stored dictionary on every call, so two calls
            // give two separate objects.
            return new PlayerCharacterPacketParameter(Parameter);
        }
    } 
}
