/*
 * Result of a powerup slot calculation: a success flag, money, price, add-on charge and four bonus
 * values, each a required key. It has no nested dictionaries or helper methods, so all its data
 * sits in these flat properties.
 */
using System.Collections.Generic;
using Garnorex.Photon.Packet;
using Fenlaria.Common.PacketCode;

namespace Fenlaria.Common.Packet
{
    public class SetPowerupSlotCalcRes : PacketBase
    {
        public override byte Code { get { return (byte)ResponseCode.SetPowerupSlotCalc; } }
        
		/// <summary>
		/// The bonus keys here are the same ones GetPowerupSlotRes uses. SetPowerupSlotRes marks
		/// its bonus properties obsolete and leaves them untagged.
		/// </summary>
		[PacketParameter(Code = ParameterKey.Success, IsOptional = false)]
        public bool Result { get; set; }

        [PacketParameter(Code = ParameterKey.Money, IsOptional = false)]
        public int Money { get; set; }

        [PacketParameter(Code = ParameterKey.Tipsprice1st, IsOptional = false)]
        public int Price { get; set; }

	    [PacketParameter(Code = ParameterKey.Addon, IsOptional = false)]
        public int AddOnCharge { get; set; }
        
		[PacketParameter(Code = ParameterKey.BonusHitPoint, IsOptional = false)]
        public int BonusHitPoint { get; set; }

        [PacketParameter(Code = ParameterKey.BonusAttack, IsOptional = false)]
        public int BonusAttack { get; set; }

        [PacketParameter(Code = ParameterKey.BonusDefense, IsOptional = false)]
        public int BonusDefense { get; set; }

        [PacketParameter(Code = ParameterKey.BonusExtra, IsOptional = false)]
        public int BonusExtra { get; set; }

	    public SetPowerupSlotCalcRes() { }
        public SetPowerupSlotCalcRes(Dictionary<byte, object> parameters) : base(parameters) { }
    } 
}
